/*
 * Declares browse routes: opening an Article in the web view, or going to city select.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IRoutingBrowse : IRoutingBase
    {
        void OpenArticleInWebView(Article article);
        void GoToCitySelectScreen();
    }
}
