/*
 * Declares the main view: switching between home and browse views, showing a new article count,
 * and keeping the current tab as an int under an AppStateName key.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IViewMain : IViewBase
    {
        void ShowHomeView();
        void ShowBrowseView();
        void SetNewArticlesCount(int newArticleCount);
        void SetAppStateCurrentTab(AppStateName key, int value);
        int GetAppStateCurrentTab(AppStateName key);
        void DeleteAppStateCurrentTab(AppStateName key);
    }
}
