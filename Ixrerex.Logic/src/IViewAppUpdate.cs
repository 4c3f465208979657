/*
 * Declares the update screen's setters for title, message, icon URL, app name, app company and
 * update button text, each taking a string.
 */
namespace Ixrerex.Logic
{
    public interface IViewAppUpdate : IViewBase
    {
        void SetTitle(string title);
        void SetMessage(string message);
        void SetIcon(string iconUrl);
        void SetAppName(string appName);
        void SetAppCompany(string appCompany);
        void SetUpdateButtonText(string buttonUpdateText);
    }
}
