/*
 * Declares splash routes: app update with VersionCheckDetails, or the city select, main or Rodo
 * screen.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IRoutingSplash : IRoutingBase
    {
        void GoToAppUpdateScreen(VersionCheckDetails versionCheckDetails);
        void GoToCitySelectScreen();
        void GoToMainScreen();
        void GoToRodoScreen();
    }
}
