/*
 * Fetches a page of articles from a remote repository for a terc/simc pair, category, timestamp
 * and page number, then looks each returned article up in the open-article history and flags the
 * ones it finds. It also records that an article was opened, saves article changes to the local
 * store, and builds text from the currently selected cities. Every repository and specification
 * starts as the DIProvider default, and either constructor replaces only those given a non-null
 * argument.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Ixrerex.DataSource;

namespace Ixrerex.Logic {

	public sealed class InteractorBrowseList : InteractorBase<IPresenterBrowseList>, IInteractorBrowseList {

		/// <summary>
		/// Field initializers run before either constructor body, so each field holds the
		/// DIProvider default unless a constructor argument replaces it.
		/// </summary>
		private IRepository<Article> _remoteArticleRepository = DIProvider.ModuleArticle.ProvideBrowseRemoteRepository();
		private ISpecification _remoteArticleSpecification = DIProvider.ModuleArticle.ProvideBrowseRemoteSpecification();

		private IRepository<Article> _localArticleRepository = DIProvider.ModuleArticle.ProvideLocalRepository();
		private ISpecification _localArticleSpecification = DIProvider.ModuleArticle.ProvideLocalFindSpecification();

		private IRepository<OpenArticleHistory> _openArticleHistoryRepository = DIProvider.ModuleOpenArticleHistory.ProvideLocalRepository();
		private ISpecification _openArticleHistorySpecification = DIProvider.ModuleOpenArticleHistory.ProvideLocalSpecification();

		private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
		private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

		/// <summary>
		/// Constructor without a presenter, for use where only the data methods are needed.
		/// </summary>
		public InteractorBrowseList(
			IRepository<Article> remoteArticleRepository = null,
			ISpecification remoteArticleSpecification = null,
			IRepository<Article> localArticleRepository = null,
			ISpecification localArticleSpecification = null,
			IRepository<OpenArticleHistory> openArticleHistoryRepository = null,
			ISpecification openArticleHistorySpecification = null,
			IRepository<City> cityRepository = null,
			ISpecification citySpecification = null
		) {
			// A null argument keeps the provider default, so a caller such as a test can swap in
			// any subset of the eight dependencies.
			if (remoteArticleRepository != null) {
				_remoteArticleRepository = remoteArticleRepository;
			}

			if (remoteArticleSpecification != null) {
				_remoteArticleSpecification = remoteArticleSpecification;
			}

			if (localArticleRepository != null) {
				_localArticleRepository = localArticleRepository;
			}

			if (localArticleSpecification != null) {
				_localArticleSpecification = localArticleSpecification;
			}

			if (openArticleHistoryRepository != null) {
				_openArticleHistoryRepository = openArticleHistoryRepository;
			}

			if (openArticleHistorySpecification != null) {
				_openArticleHistorySpecification = openArticleHistorySpecification;
			}

			if (cityRepository != null) {
				_cityRepository = cityRepository;
			}

			if (citySpecification != null) {
				_citySpecification = citySpecification;
			}
		}

		/// <summary>
		/// Same override rules as the constructor above; the presenter goes to the base class.
		/// </summary>
		public InteractorBrowseList(
			IPresenterBrowseList presenter,
			IRepository<Article> remoteArticleRepository = null,
			ISpecification remoteArticleSpecification = null,
			IRepository<Article> localArticleRepository = null,
			ISpecification localArticleSpecification = null,
			IRepository<OpenArticleHistory> openArticleHistoryRepository = null,
			ISpecification openArticleHistorySpecification = null,
			IRepository<City> cityRepository = null,
			ISpecification citySpecification = null
		) : base(presenter) {
			if (remoteArticleRepository != null) {
				_remoteArticleRepository = remoteArticleRepository;
			}

			if (remoteArticleSpecification != null) {
				_remoteArticleSpecification = remoteArticleSpecification;
			}

			if (localArticleRepository != null) {
				_localArticleRepository = localArticleRepository;
			}

			if (localArticleSpecification != null) {
				_localArticleSpecification = localArticleSpecification;
			}

			if (openArticleHistoryRepository != null) {
				_openArticleHistoryRepository = openArticleHistoryRepository;
			}

			if (openArticleHistorySpecification != null) {
				_openArticleHistorySpecification = openArticleHistorySpecification;
			}

			if (cityRepository != null) {
				_cityRepository = cityRepository;
			}

			if (citySpecification != null) {
				_citySpecification = citySpecification;
			}
		}

		/// <summary>
		/// The category is read for its Name, so a null category throws before any query is made.
		/// </summary>
		public async Task<DataSource.DataResponse<DataSource.Article>> GetArticlesDataAsync(string terc, string simc, Category category, long timestamp, int page) {
			var parameters = new ArticleBrowseRequestParamsBundle(terc, simc, category.Name, timestamp, page);

			var result = await _remoteArticleRepository.QueryAsync(_remoteArticleSpecification, parameters);

			// When the remote response has no Data, it is returned as-is and no history lookups
			// happen.
			if (result.Data != null) {
				// find if article is present in OpenArticleHistory table and if so, mark it to be opened
				foreach (var article in result.Data) {
					// Each article costs one history query, awaited in turn, so a page of 20
					// articles makes 20 sequential lookups after the remote call.
					var historyParameters = new OpenArticleHistoryContainsBundle(article.Id);
					var dataResponse = await _openArticleHistoryRepository.QueryAsync(_openArticleHistorySpecification, historyParameters);

					// Only a Success status sets the flag; any other status leaves
					// IsMarkedAsOpened unchanged. Example: if three articles come back and only
					// the second is in history, only the second is flagged.
					if (dataResponse.Status.Code == DataResponseStatusCode.Success) {
						article.IsMarkedAsOpened = true;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Writes one history entry keyed by the article Id, stamped with the current time as a
		/// Unix timestamp, through the list-based UpdateAsync.
		/// </summary>
		public async void UpdateOpenArticleHistory(DataSource.Article article) {
			IList<OpenArticleHistory> list = new List<OpenArticleHistory>() {
				new OpenArticleHistory() {
					Id = article.Id,
					OpenTimestamp = DateTime.Now.ToUnixTimestamp()
				}
			};
			await _openArticleHistoryRepository.UpdateAsync(list);
		}

		/// <summary>
		/// Wraps the single article in a list because the local repository's UpdateAsync takes a
		/// list.
		/// </summary>
		public async void UpdateArticle(Article article) {
			IList<Article> list = new List<Article>() { article };
			await _localArticleRepository.UpdateAsync(list);
		}

		/// <summary>
		/// Each of the three text getters runs its own query for the selected cities and differs
		/// only in which extension formats the Data.
		/// </summary>
		public async Task<string> GetSelectedCitiesText() {
			var selectedCitiesResult = await _cityRepository.QueryAsync(_citySpecification);
			return selectedCitiesResult.Data.GetSelectedCitiesString();
		}

		public async Task<string> GetSelectedTercText() {
			var selectedCitiesResult = await _cityRepository.QueryAsync(_citySpecification);
			return selectedCitiesResult.Data.GetSelectedTercString();
		}

		public async Task<string> GetSelectedSimcText() {
			var selectedCitiesResult = await _cityRepository.QueryAsync(_citySpecification);
			return selectedCitiesResult.Data.GetSelectedSimcString();
		}

	}
}
