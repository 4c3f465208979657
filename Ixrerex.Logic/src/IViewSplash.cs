/*
 * Declares the splash view: mapping VersionCheck to VersionCheckDetails, version getters, a
 * no-connection notice, and a UI test mode query whose bool matches IInteractorSplash's uiTestMode
 * parameter.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IViewSplash : IViewBase
    {
        VersionCheckDetails GetVersionCheckDetails(VersionCheck versionCheck);
        string GetAppVersionName();
        string GetAppVersionCode();
        void ShowNoConnectionInfo();
        bool IsUITestMode();
    }
}
