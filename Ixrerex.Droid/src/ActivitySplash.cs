/*
 * Launcher screen with no views of its own. It builds the splash presenter and sends a page view.
 * Beyond that it only answers the presenter's questions about the installed app and the device,
 * and shows a short toast when there is no connection.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    /// <summary>
    /// The launcher: the presenter checks the version and the consent and picks the first screen.
    /// </summary>
    [Activity(MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivitySplash : ActivityBase<IPresenterSplash>, IViewSplash
    {
        private const string NoConnectionText = "Brak połączenia z internetem";

        public override int LayoutId => Resource.Layout.activity_splash;

        protected override IPresenterSplash CreateModule()
        {
            var routing = new RoutingSplash(this);
            var interactor = new InteractorSplash();
            var presenter = new PresenterSplash(interactor, routing, this);
            interactor.Presenter = presenter;
            return presenter;
        }

        protected override void SetupComponents()
        {
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }

        /// <summary>
        /// The Android screen takes the Android half of the shared version check.
        /// </summary>
        public VersionCheckDetails GetVersionCheckDetails(VersionCheck versionCheck) => versionCheck.Android;

        public string GetAppVersionName() => PackageManager.GetPackageInfo(PackageName, 0).VersionName;

        /// <summary>
        /// VersionCode is an int turned into text; for example, 42 becomes "42".
        /// </summary>
        public string GetAppVersionCode() => PackageManager.GetPackageInfo(PackageName, 0).VersionCode.ToString();

        public void ShowNoConnectionInfo()
        {
            Toast.MakeText(this, NoConnectionText, ToastLength.Short).Show();
        }

        /// <summary>
        /// True when a UI tests agent app is found on the device.
        /// </summary>
        public bool IsUITestMode() => new HelperAppDetector(this).IsUITestsAgentInstalled();
    }
}
