/*
 * Declares a list presenter for one category: SetCategory and SetPresenterBrowse hand it a
 * Category and an IPresenterBrowse, and the rest are scroll, refresh, selection and teardown
 * events.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterBrowseList : IPresenterBase
    {
        void OnArticleSelect(Article article);
        void SetPresenterBrowse(IPresenterBrowse presenterBrowse);
        void SetCategory(Category category);
        void OnScrollToCellIndex(int index);
        void OnSwipeRefresh();
        void OnRefreshRequested();
        void OnRefreshButtonClick();
        void WillDestroy();
    }
}
