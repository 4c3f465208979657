/*
 * Loads a paged article list for one category and controls whether the view shows the list, the
 * loading indicator, or the no-connection, error or no-data state. A page 1 request uses the
 * current Unix time as its timestamp and replaces the list. Later pages are triggered by scrolling
 * near the end of what is loaded; they use the EditedTimestamp of the last loaded article and
 * append to the list. Opening an article updates it through the interactor, broadcasts its id so
 * list presenters mark it opened, and forwards it to the browse presenter. SetCategory must be
 * called before loading, and WillDestroy removes the constructor's subscriptions.
 */
using Ixrerex.DataSource;
using System;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public class PresenterBrowseList
        : PresenterBase<IInteractorBrowseList, IRoutingBrowseList, IViewBrowseList>
        , IPresenterBrowseList
    {
        /// <summary>
        /// Page size assumed by the page calculation in OnScrollToCellIndex.
        /// </summary>
        const int PageRange = 20;
        /// <summary>
        /// How many rows before a page boundary the next page is requested.
        /// </summary>
        const int ArticlesToGetNextPage = 5;

        Category _category;
        /// <summary>
        /// Timestamp sent with each request, set in GetArticleData from the clock or from the last
        /// loaded article.
        /// </summary>
        long _timestamp;
        /// <summary>
        /// Highest page requested so far, starting at 1. Only OnRefreshRequested lowers it, back to
        /// 1.
        /// </summary>
        int _page = 1;

        IPresenterBrowse _presenterBrowse;

        List<Article> _data;
        Article _selectedArticle;

        public PresenterBrowseList(
            IInteractorBrowseList interactor,
            IRoutingBrowseList routing,
            IViewBrowseList view) : base(interactor, routing, view)
        {
            _data = new List<Article>();

            // Two registrations let a mark sent from the home presenter or from any list
            // presenter, this one included, update this list's rows.
            NordaZa.EventBus.Instance.Subscribe<PresenterHome, long>(this, EventChannel.MarkArticleAsOpened, (sender, arg) =>
            {
                MarkArticleAsOpenedOnView(arg);
            });

            NordaZa.EventBus.Instance.Subscribe<PresenterBrowseList, long>(this, EventChannel.MarkArticleAsOpened, (sender, arg) =>
            {
                MarkArticleAsOpenedOnView(arg);
            });

            // Reloading page 1 returns immediately because GetArticleData is async void, so the
            // scroll to the top runs before the new data arrives.
            NordaZa.EventBus.Instance.Subscribe<PresenterHome>(this, EventChannel.GoToHomeScreenAfterBackFromBackgroundMode, (sender) =>
            {
                OnRefreshRequested();
                View.ScrollListToBeginning(false);
            });
        }

        public void UpdateView()
        {
            GetArticleData();
        }

        public void SendPageViewStats()
        {
            //no need to track
        }

        public void OnArticleSelect(Article article)
        {
            _selectedArticle = article;
            _selectedArticle.IsMarkedAsDisplayed = true;

            Interactor.UpdateOpenArticleHistory(_selectedArticle);
            Interactor.UpdateArticle(_selectedArticle);

            // This instance is subscribed to its own sender type, so the broadcast also runs
            // MarkArticleAsOpenedOnView here.
            NordaZa.EventBus.Instance.Send<PresenterBrowseList, long>(this, EventChannel.MarkArticleAsOpened, article.Id);

            // If SetPresenterBrowse was never called, no navigation happens; only the local
            // updates and the broadcast are done.
            _presenterBrowse?.OnArticleSelect(_selectedArticle);
        }

        public void SetPresenterBrowse(IPresenterBrowse presenterBrowse)
        {
            _presenterBrowse = presenterBrowse;
        }

        public void SetCategory(Category category)
        {
            _category = category;
        }

        private void SetTimestamp(long timestamp)
        {
            _timestamp = timestamp;
        }

        public void OnScrollToCellIndex(int index)
        {
            if (index >= 0 && index < _data.Count)
            {
                // With 20 per page and 5 ahead: index 14 gives 19/20+1 = 1, so nothing loads;
                // index 15 gives 20/20+1 = 2; index 35 gives 3. _page is raised before the request
                // starts, so further scrolling in the same range does not request that page again,
                // even while it is still loading.
                var page = (index + ArticlesToGetNextPage) / PageRange + 1;

                if (_page < page)
                {
                    _page = page;
                    GetArticleData();
                }
            }
        }

        public void OnSwipeRefresh()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                { Stats.IdCategoryEventParemeter, _category.Id.ToString() }
            };
            QuadeTra.QuadeTraManager.SendStatsForEvent(
                Stats.EventName_Browse_SwipeToRefresh, Stats.ScreenName_Browse, dictionary);

            OnRefreshRequested();
        }

        public void OnRefreshRequested()
        {
            _page = 1;
            UpdateView();
        }

        public void OnRefreshButtonClick()
        {
            // Retries the current _page without resetting it, unlike OnRefreshRequested.
            GetArticleData();
        }

        public void WillDestroy()
        {
            NordaZa.EventBus.Instance.Unsubscribe<PresenterHome, long>(this, EventChannel.MarkArticleAsOpened);
            NordaZa.EventBus.Instance.Unsubscribe<PresenterBrowseList, long>(this, EventChannel.MarkArticleAsOpened);
            NordaZa.EventBus.Instance.Unsubscribe<PresenterHome>(this, EventChannel.GoToHomeScreenAfterBackFromBackgroundMode);
        }

        private void ShowListView()
        {
            View.ShowNoConnectionView(false);
            View.ShowErrorView(false);
            View.ShowNoDataView(false);
            View.ShowListView(true);
        }

        private void ShowNoConnection()
        {
            View.ShowListView(false);
            View.ShowErrorView(false);
            View.ShowNoDataView(false);
            View.ShowNoConnectionView(true);
        }

        private void ShowErrorView()
        {
            View.ShowListView(false);
            View.ShowNoConnectionView(false);
            View.ShowNoDataView(false);
            View.ShowErrorView(true);
        }

        private void ShowNoDataView()
        {
            View.ShowListView(false);
            View.ShowNoConnectionView(false);
            View.ShowErrorView(false);
            View.ShowNoDataView(true);
        }

        private async void GetArticleData()
        {
            var terc = await Interactor.GetSelectedTercText();
            var simc = await Interactor.GetSelectedSimcText();
            // Both location texts are fetched before this check, so a missing category still costs
            // two interactor calls.
            if (_category == null)
            {
                ShowErrorView();
                return;
            }

            if (_page == 1)
            {
                SetTimestamp(GetCurrentUnixTimestamp());
            }
            else if (_page > 1 && _data.Count > 0)
            {
                var lastCellIndex = _data.Count - 1;
                SetTimestamp(_data[lastCellIndex].EditedTimestamp);
            }

            View.ShowLoadingView(true);

            var result = await Interactor.GetArticlesDataAsync(terc, simc, _category, _timestamp, _page);

            switch (result.Status.Code)
            {
                case DataResponseStatusCode.Success:
                    if (_page == 1)
                    {
                        // The list is cleared only on success, so a failed page 1 refresh keeps
                        // the old rows in _data.
                        _data.Clear();
                    }

                    if (result.Data != null)
                    {
                        _data.AddRange(result.Data);
                    }

                    // Pagination is read whenever the status is Success, including when Data is
                    // null. The view is told it is on the last page when the reported page equals
                    // the total page count.
                    View.IsLastPage(result.Pagination.pages == result.Pagination.page);
                    View.SetArticlesData(_data);
                    ShowListView();
                    break;

                case DataResponseStatusCode.NoData:
                    // A page with no data beyond the first leaves the list as it is; only an empty
                    // first page shows the no-data view.
                    if (_page <= 1)
                    {
                        ShowNoDataView();
                    }

                    break;

                case DataResponseStatusCode.NoConnection:
                    ShowNoConnection();
                    break;

                case DataResponseStatusCode.UnknownError:
                    ShowErrorView();
                    break;
            }

            // The loading view is hidden after any status. A status not handled above leaves the
            // other views unchanged.
            View.ShowLoadingView(false);
        }

        private long GetCurrentUnixTimestamp()
        {
            return DateTime.Now.ToUnixTimestamp();
        }

        private void MarkArticleAsOpenedOnView(long articleId)
        {
            // Marks the first matching article in place, then sends the whole list to the view
            // again even when no id matched.
            Article article = _data.Find((item) => item.Id == articleId);
            if (article != null)
            {
                article.IsMarkedAsOpened = true;
            }

            View.SetArticlesData(_data);
        }
    }
}
