/*
 * Declares getters for the app name, version name and version code, and a setter for version info
 * text.
 */
namespace Ixrerex.Logic
{
    public interface IViewSettings : IViewBase
    {
        string GetAppVersionName();
        string GetAppVersionCode();
        void SetAppVersionInfo(string appVersionInfo);
        string GetAppName();
    }
}
