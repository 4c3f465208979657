/*
 * Declares the web view presenter: SetSiteUrl gives it a URL, progress, load success and load
 * error are reported to it, and the rest handle navigation, exit, background clicks and sharing.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterWebView : IPresenterBase
    {
        void SetSiteUrl(string url);
        void RefreshWebView();
        void OnNavigationBack();
        void OnNavigationNext();
        void OnNavigationExit();
        void OnSwipeExit();
        void OnBackgroundClick();
        void OnNewProgressValue(int progress);
        void OnSiteLoaded(string url);
        void OnLoadingError();
        void OnShareWebViewArticle();
    }
}
