/*
 * Declares Rodo routes to the city select, main and advanced Rodo screens, and to a browser URL.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingRodo : IRoutingBase
    {
        void GoToCitySelectScreen();
        void GoToMainScreen();
        void GoToAdvancedRodoScreen();
        void OpenBrowser(string url);
    }
}
