/*
 * Declares the home view: SetArticleData and visibility toggles render state, the On methods match
 * IPresenterHome's handler names, and a few getters supply app version data and
 * VersionCheckDetails.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public interface IViewHome : IViewBase
    {
        /// <summary>
        /// The article list, the count of new articles, a title and the reloadCollection flag all
        /// arrive together in one call.
        /// </summary>
        void SetArticleData(IList<Article> data, int numberOfNewArticles, string title, bool reloadCollection);
        void SetSelectedCityText(string selectedCity);
        void ShowNoConnectionView(bool visible);
        void ShowErrorView(bool visible);
        void ShowArticleView(bool visible);
        void ShowNoDataView(bool visible);
        void ShowLoadingView(bool visible);
        void ScrollArticlesToBeginning(bool animated);
        void CheckNotificationAcceptedStatus();
        void OnArticleSelect(Article article);
        void OnReadButtonClick(Article article);
        void OnRefreshButtonClick();
        void OnArticleCardDisplayed(Article article);
        void OnArticleCardReaded(Article article);
        void OnArticleCardStopped(Article article);
        void OnNewestButtonClick();
        void OnBackToFirstArticleAnimationEnded();
        void OnSettingsButtonClick();
        /// <summary>
        /// Maps a VersionCheck to VersionCheckDetails, the type that
        /// IRoutingHome.GoToAppUpdateScreen takes.
        /// </summary>
        VersionCheckDetails GetVersionCheckDetails(VersionCheck versionCheck);
        string GetAppVersionName();
        string GetAppVersionCode();
    }
}
