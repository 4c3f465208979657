/*
 * Declares settings routes: close, open a URL in a browser, open mail with address and title, or
 * go to advanced Rodo.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingSettings : IRoutingBase
    {
        void CloseScreen();
        void OpenBrowserOnSite(string url);
        void OpenMailApp(string email, string title);
        void GoToAdvancedRodoScreen();
    }
}
