using System;
using System.Net.Http;
using Refit;

namespace Ixrerex.DataSource
{
    public partial class Api : IApi
    {
        /// <summary>
        /// The consent client uses this timeout too.
        /// </summary>
        private const int TimeoutInSec = 10;
        public const int ArticleBrowsePageSize = 20;
        public const int ArticleLocationsPageSize = 20;
        public const int CityPageSize = 40;

        /// <summary>
        /// volatile and the second null check inside the lock together make sure only one Api is
        /// built, and that other threads see it fully constructed.
        /// </summary>
        private static volatile Api _instance = null;
        private static object _syncObject = new object();

        private IApi _apiStatic;
        private IApi _apiMobileArticle;
        /// <summary>
        /// The constructor does not set this field; it is rebuilt on every consent send.
        /// </summary>
        private IApi _apiRodo;
        private IApi _apiArticle;

        public static Api Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new Api();
                        }
                    }
                }
                return _instance;
            }
        }

        private Api()
        {
            // All three clients share this one handler, so its settings apply to every request
            // they send.
            var httpHandler = new HttpLoggingHandler();

            var httpClientStatic = new HttpClient(httpHandler) { BaseAddress = new Uri($"https://s-mobile.static-news.example/mobile/mobile_ixrerex"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiStatic = RestService.For<IApi>(httpClientStatic);

            var httpClientMobileArticle = new HttpClient(httpHandler) { BaseAddress = new Uri($"https://mobile.news-api.example/ixrerex/v1"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiMobileArticle = RestService.For<IApi>(httpClientMobileArticle);

            var httpClientArticle = new HttpClient(httpHandler) { BaseAddress = new Uri($"https://article.news-api.example/article/v2"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiArticle = RestService.For<IApi>(httpClientArticle);
        }
    }
}
