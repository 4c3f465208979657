/*
 * Declares the article list view: SetArticlesData supplies the articles, and five bool toggles
 * show or hide the no connection, error, list, no data and loading views.
 */
using System.Collections.Generic;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IViewBrowseList : IViewBase
    {
        void SetArticlesData(IList<Article> data);
        void ShowNoConnectionView(bool visible);
        void ShowErrorView(bool visible);
        void ShowListView(bool visible);
        void ShowNoDataView(bool visible);
        void ShowLoadingView(bool visible);
        void OnArticleSelected(Article article);
        /// <summary>
        /// IsLastPage takes the last-page flag as an argument instead of returning it.
        /// </summary>
        void IsLastPage(bool isLast);
        /// <summary>
        /// animated defaults to false when the caller omits it.
        /// </summary>
        void ScrollListToBeginning(bool animated = false);
    }
}
