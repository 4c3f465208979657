/*
 * Serves a home screen by handing each request to a repository paired with a specification, and
 * reads its stored values and timestamps from a settings object. Every repository and
 * specification field is first filled from DIProvider by its initialiser, and either constructor
 * then swaps in only the arguments that are not null. Query methods pack their arguments into a
 * bundle for the repository. Update and remove calls wrap a single article in a one-element list.
 * The three selected-city text methods each run the same selected-city query and format its data
 * in a different way.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public class InteractorHome : InteractorBase<IPresenterHome>, IInteractorHome
    {
        private ISettings _settings;

        /// <summary>
        /// The version-check repository and specification have no constructor parameter, so they
        /// always come from DIProvider and cannot be replaced through construction.
        /// </summary>
        private IRepository<VersionCheck> _versionCheckRepository = DIProvider.ModuleVersionCheck.ProvideRemoteRepository();
        private ISpecification _versionCheckSpecification = DIProvider.ModuleVersionCheck.ProvideRemoteSpecification();
        /// <summary>
        /// This repository serves article queries and also receives single-article updates and
        /// removals; cleanup queries go to the separate local repository below.
        /// </summary>
        private IRepository<Article> _articleRepository = DIProvider.ModuleArticle.ProvideMixRepository();
        private ISpecification _articleSpecification = DIProvider.ModuleArticle.ProvideMixSpecification();
        private IRepository<Article> _cleanupArticleRepository = DIProvider.ModuleArticle.ProvideLocalRepository();
        private ISpecification _cleanupArticleSpecification = DIProvider.ModuleArticle.ProvideLocalCleanupSpecification();
        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();
        private IRepository<OpenArticleHistory> _openArticleHistoryRepository = DIProvider.ModuleOpenArticleHistory.ProvideLocalRepository();
        private ISpecification _openArticleHistorySpecification = DIProvider.ModuleOpenArticleHistory.ProvideLocalSpecification();

        /// <summary>
        /// Field initialisers run before this body, so a null argument keeps the DIProvider
        /// default, and DIProvider is called for every field even when an argument replaces it. The
        /// second constructor repeats this logic, so any change here must be mirrored there.
        /// </summary>
        public InteractorHome(IRepository<Article> articleRepository = null, ISpecification articleSpecification = null,
        IRepository<Article> cleanupArticleRepository = null, ISpecification cleanupArticleSpecification = null,
        IRepository<City> cityRepository = null, ISpecification citySpecification = null,
        IRepository<OpenArticleHistory> openArticleHistoryRepository = null, ISpecification openArticleHistorySpecification = null,
        ISettings settings = null)
        {
            if (articleRepository != null)
            {
                _articleRepository = articleRepository;
            }

            if (articleSpecification != null)
            {
                _articleSpecification = articleSpecification;
            }

            if (cleanupArticleRepository != null)
            {
                _cleanupArticleRepository = cleanupArticleRepository;
            }

            if (cleanupArticleSpecification != null)
            {
                _cleanupArticleSpecification = cleanupArticleSpecification;
            }

            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }

            if (openArticleHistoryRepository != null)
            {
                _openArticleHistoryRepository = openArticleHistoryRepository;
            }

            if (openArticleHistorySpecification != null)
            {
                _openArticleHistorySpecification = openArticleHistorySpecification;
            }

            // When no settings object is given, the shared Settings.Instance is used, so values
            // read and written here are shared with other users of that instance.
            _settings = settings ?? Settings.Instance;
        }

        /// <summary>
        /// Same replacement logic as the constructor above, but the presenter is passed to the base
        /// class.
        /// </summary>
        public InteractorHome(IPresenterHome presenter, IRepository<Article> articleRepository = null, ISpecification articleSpecification = null,
        IRepository<Article> cleanupArticleRepository = null, ISpecification cleanupArticleSpecification = null,
        IRepository<City> cityRepository = null, ISpecification citySpecification = null,
        IRepository<OpenArticleHistory> openArticleHistoryRepository = null, ISpecification openArticleHistorySpecification = null,
        ISettings settings = null) : base(presenter)
        {
            if (articleRepository != null)
            {
                _articleRepository = articleRepository;
            }

            if (articleSpecification != null)
            {
                _articleSpecification = articleSpecification;
            }

            if (cleanupArticleRepository != null)
            {
                _cleanupArticleRepository = cleanupArticleRepository;
            }

            if (cleanupArticleSpecification != null)
            {
                _cleanupArticleSpecification = cleanupArticleSpecification;
            }

            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }

            if (openArticleHistoryRepository != null)
            {
                _openArticleHistoryRepository = openArticleHistoryRepository;
            }

            if (openArticleHistorySpecification != null)
            {
                _openArticleHistorySpecification = openArticleHistorySpecification;
            }

            _settings = settings ?? Settings.Instance;
        }

        public async Task<DataResponse<VersionCheck>> GetVersionCheckDataAsync()
        {
            return await _versionCheckRepository.QueryAsync(_versionCheckSpecification);
        }

        /// <summary>
        /// terc and simc are passed through untouched; requestTimestamp stays a string and
        /// displayTimestamp a long, both only carried in the bundle to the article specification.
        /// </summary>
        public async Task<DataResponse<Article>> GetArticleDataAsync(string terc, string simc, string requestTimestamp, long displayTimestamp)
        {
            ArticleHomeRequestParamsBundle bundle = new ArticleHomeRequestParamsBundle(terc, simc, requestTimestamp, displayTimestamp);
            return await _articleRepository.QueryAsync(_articleSpecification, bundle);
        }

        /// <summary>
        /// Only the cleanup timestamp goes into the bundle; which local articles match is decided
        /// by the cleanup specification, not here.
        /// </summary>
        public async Task<DataResponse<Article>> GetArticleDataForCleanupAsync(long cleanupTimestamp)
        {
            ArticleHomeCleanupBundle bundle = new ArticleHomeCleanupBundle(cleanupTimestamp);
            return await _cleanupArticleRepository.QueryAsync(_cleanupArticleSpecification, bundle);
        }

        /// <summary>
        /// Read from settings on each call and not cached, so a value changed elsewhere in the
        /// shared settings is seen at once.
        /// </summary>
        public long GetArticleDataTimestamp()
        {
            return _settings.GetUpdateTimestampForArticlesHome();
        }

        public long GetArticlesHomeLivetime()
        {
            return _settings.GetArticlesHomeLivetime();
        }

        /// <summary>
        /// The repository API takes a list, so the single article is wrapped in a new one-element
        /// list.
        /// </summary>
        public async Task UpdateArticleAsync(Article article)
        {
            IList<Article> articles = new List<Article>() { article };
            await _articleRepository.UpdateAsync(articles);
        }

        /// <summary>
        /// Removal goes through the same repository as queries and updates, wrapped in a
        /// one-element list.
        /// </summary>
        public async Task RemoveArticleAsync(Article article)
        {
            IList<Article> articles = new List<Article>() { article };
            await _articleRepository.RemoveAsync(articles);
        }

        /// <summary>
        /// Stores the article's Id with the current local time as a Unix timestamp. The method
        /// returns void, so the caller goes on without waiting for the write to finish.
        /// </summary>
        public async void UpdateOpenArticleHistory(Article article)
        {
            IList<OpenArticleHistory> histories = new List<OpenArticleHistory>()
            {
                new OpenArticleHistory()
                {
                    Id = article.Id,
                    OpenTimestamp = System.DateTime.Now.ToUnixTimestamp()
                }
            };

            await _openArticleHistoryRepository.UpdateAsync(histories);
        }

        /// <summary>
        /// Each of the three selected-city methods runs its own query, so asking for cities, terc
        /// and simc text makes three separate repository calls; the formatting extension receives
        /// Data as the response holds it.
        /// </summary>
        public async Task<string> GetSelectedCitiesText()
        {
            DataResponse<City> cities = await _cityRepository.QueryAsync(_citySpecification);
            return cities.Data.GetSelectedCitiesString();
        }

        public async Task<string> GetSelectedTercText()
        {
            DataResponse<City> cities = await _cityRepository.QueryAsync(_citySpecification);
            return cities.Data.GetSelectedTercString();
        }

        public async Task<string> GetSelectedSimcText()
        {
            DataResponse<City> cities = await _cityRepository.QueryAsync(_citySpecification);
            return cities.Data.GetSelectedSimcString();
        }

        /// <summary>
        /// This setter and the getter below store and return the same settings value, so a caller
        /// can save a timestamp and read it back later.
        /// </summary>
        public void SaveGoToBackgroundModeTimestamp(long timestamp)
        {
            _settings.SetGoToBackgroundModeTimestamp(timestamp);
        }

        public long GetGoToBackgroundModeTimestamp()
        {
            return _settings.GetGoToBackgroundModeTimestamp();
        }

        public bool IsRodoAccepted()
        {
            return _settings.IsRodoAccepted();
        }
    }
}
