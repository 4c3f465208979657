/*
 * Declares home routes: app update with VersionCheckDetails, an Article in the web view, and the
 * city select, settings and Rodo screens.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IRoutingHome : IRoutingBase
    {
        void GoToAppUpdateScreen(VersionCheckDetails versionCheckDetails);
        void OpenArticleInWebView(Article article);
        void GoToCitySelectScreen();
        void GoToSettingsScreen();
        void GoToRodoScreen();
    }
}
