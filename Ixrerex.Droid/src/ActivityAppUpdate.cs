/*
 * Android screen for the app update. CreateModule wires the presenter, interactor and routing,
 * then hands the presenter the VersionCheckDetails that arrive as JSON in the starting intent.
 * After that the presenter fills the views through the setters below. The update button only
 * forwards its click to the presenter.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Newtonsoft.Json;

namespace Ixrerex.Droid
{
    /// <summary>
    /// The forced update: the texts and the store link come from the version check.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivityAppUpdate : ActivityBase<IPresenterAppUpdate>, IViewAppUpdate
    {
        /// <summary>
        /// Intent extra key. RoutingSplash writes the serialized details under it, and CreateModule
        /// reads them back.
        /// </summary>
        public const string VERSION_CHECK_DETAILS_BUNDLE = "VERSION_CHECK_DETAILS_BUNDLE";

        public override int LayoutId => Resource.Layout.activity_app_update;

        private TextView _title;
        private TextView _message;
        private ImageView _icon;
        private TextView _appName;
        private TextView _appCompany;
        private Button _updateButton;

        protected override IPresenterAppUpdate CreateModule()
        {
            var routing = new RoutingAppUpdate(this);
            var interactor = new InteractorAppUpdate();
            var presenter = new PresenterAppUpdate(interactor, routing, this);
            // The interactor gets its presenter only after both exist, because the presenter is
            // built from the interactor.
            interactor.Presenter = presenter;
            // The screen expects this extra. If it is missing, the string is null and
            // DeserializeObject throws.
            var details = Intent.GetStringExtra(VERSION_CHECK_DETAILS_BUNDLE);
            presenter.SetVersionCheckDetails(JsonConvert.DeserializeObject<VersionCheckDetails>(details));
            return presenter;
        }

        protected override void SetupComponents()
        {
            _title = FindViewById<TextView>(Resource.Id.app_update_title);
            _message = FindViewById<TextView>(Resource.Id.app_update_message);
            _icon = FindViewById<ImageView>(Resource.Id.app_update_icon);
            _appName = FindViewById<TextView>(Resource.Id.app_update_app_name);
            _appCompany = FindViewById<TextView>(Resource.Id.app_update_app_company);
            _updateButton = FindViewById<Button>(Resource.Id.app_update_button);
            // What the update actually does is left to the presenter and its routing.
            _updateButton.Click += (sender, e) => Presenter.OnAppUpdateButtonClick();
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }

        public void SetTitle(string title) => _title.Text = title;

        public void SetMessage(string message) => _message.Text = message;

        /// <summary>
        /// A new loader per call is enough because HelperImageLoader keeps no state.
        /// </summary>
        public void SetIcon(string iconUrl) => new HelperImageLoader().LoadImage(_icon, iconUrl);

        public void SetAppName(string appName) => _appName.Text = appName;

        public void SetAppCompany(string appCompany) => _appCompany.Text = appCompany;

        public void SetUpdateButtonText(string buttonUpdateText) => _updateButton.Text = buttonUpdateText;
    }
}
