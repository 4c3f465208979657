/*
 * Declares the update screen presenter, which takes VersionCheckDetails and handles the update
 * button click.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterAppUpdate : IPresenterBase
    {
        void OnAppUpdateButtonClick();
        void SetVersionCheckDetails(VersionCheckDetails versionCheckDetails);
    }
}
