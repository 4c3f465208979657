/*
 * Builds the single shared Api object and the Refit clients behind its request methods. Instance
 * creates it lazily with a double-checked lock. The constructor gives each server its own
 * HttpClient over one shared logging handler, each with a 10-second timeout and the Json.NET
 * serializer. Every base address goes through ApiUri, so one environment variable can point all of
 * them at another host.
 */
using System;
using System.Net.Http;
using Refit;

namespace Ixrerex.DataSource
{
    public partial class Api : IApi
    {
        private const int TimeoutInSec = 10;
        public const int ArticleBrowsePageSize = 20;
        public const int ArticleLocationsPageSize = 20;
        public const int CityPageSize = 40;

        /// <summary>
        /// volatile keeps the unlocked null check in Instance from seeing a half-built object; the
        /// second check inside the lock stops two threads that both saw null from each building
        /// one.
        /// </summary>
        private static volatile Api _instance = null;
        private static object _syncObject = new object();

        private IApi _apiStatic;
        private IApi _apiMobileArticle;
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

        /// <summary>
        /// _apiRodo is left unset here; the acceptance call builds its own client each time it
        /// sends.
        /// </summary>
        private Api()
        {
            var httpHandler = new HttpLoggingHandler();

            var httpClientStatic = new HttpClient(httpHandler) { BaseAddress = ApiUri("https://s-mobile.static-news.example/mobile/mobile_ixrerex"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiStatic = RestService.For<IApi>(httpClientStatic, RefitSettings);

            var httpClientMobileArticle = new HttpClient(httpHandler) { BaseAddress = ApiUri("https://mobile.news-api.example/ixrerex/v1"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiMobileArticle = RestService.For<IApi>(httpClientMobileArticle, RefitSettings);

            var httpClientArticle = new HttpClient(httpHandler) { BaseAddress = ApiUri("https://article.news-api.example/article/v2"), Timeout = new TimeSpan(0, 0, TimeoutInSec) }; ;
            _apiArticle = RestService.For<IApi>(httpClientArticle, RefitSettings);
        }

        /// <summary>
        /// Json.NET reads the fields of the answers (pagination, refs) that Refit's default serializer skips.
        /// </summary>
        private static readonly RefitSettings RefitSettings = new RefitSettings(new NewtonsoftJsonContentSerializer());

        /// <summary>
        /// When IXREREX_API_URL is set (e.g. http://127.0.0.1:5080), the address keeps its path and takes
        /// that scheme, host and port.
        /// </summary>
        private static Uri ApiUri(string url)
        {
            var apiUrl = Environment.GetEnvironmentVariable("IXREREX_API_URL");
            if (string.IsNullOrEmpty(apiUrl))
            {
                return new Uri(url);
            }
            var host = new Uri(apiUrl);
            return new UriBuilder(url) { Scheme = host.Scheme, Host = host.Host, Port = host.Port }.Uri;
        }
    }
}
