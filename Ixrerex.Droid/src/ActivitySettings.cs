/*
 * Settings screen showing the app version, legal links, a suggestion entry, a data-visibility
 * submenu and a contact text with a clickable part. Menu items and the back button forward to the
 * presenter built in CreateModule. On resume, the shared name in HelperActivity tells whether the
 * user came back from another screen. When it names something other than Settings, the name is
 * reset to Settings and the presenter is told of the return.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using Ixrerex.Logic;
using System;
using Android.Text.Method;
using Android.Text;

namespace Ixrerex.Droid
{
    [Activity(Theme = "@style/ThemeTransparentStatusBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivitySettings : ActivityBase<IPresenterSettings>, IViewSettings
    {
        private ImageButton _back;
        private LinearLayout _regulations;
        private LinearLayout _privacyPolitics;
        private LinearLayout _rodoSettings;
        private LinearLayout _sendSuggestion;
        private TextView _appVersion;
        private TextView _contact;

        public override int LayoutId => Resource.Layout.layout_settings;

        protected override IPresenterSettings CreateModule()
        {
            var routing = new RoutingSettings(this);
            var interactor = new InteractorSettings();
            var presenter = new PresenterSettings(interactor, routing, this);
            interactor.Presenter = presenter;
            return presenter;
        }

        protected override void SetupComponents()
        {
            SetupBackButton();
            SetupSettingsMenu();
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }

        /// <summary>
        /// System back and the on-screen back arrow both call Presenter.OnBack, so they behave the
        /// same.
        /// </summary>
        public override void OnBackPressed()
        {
            Presenter.OnBack();
        }

        public string GetAppVersionName()
        {
            return GetVersionName();
        }

        public string GetAppVersionCode()
        {
            return GetVersionCode();
        }

        /// <summary>
        /// The text view is looked up on every call instead of in SetupComponents, so this must run
        /// only after the layout is inflated.
        /// </summary>
        public void SetAppVersionInfo(string appVersionInfo)
        {
            _appVersion = FindViewById<TextView>(Resource.Id.app_version);
            _appVersion.Text = appVersionInfo;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Refreshes the view each time the screen comes to the front, including the first
            // resume.
            Presenter?.UpdateView();

            // Routing classes record a screen name when they navigate. Any name other than
            // Settings means the user is returning from elsewhere. Resetting it to Settings stops
            // a later plain resume from repeating OnBackFromSubview.
            var activeActivityName = HelperActivity.LastActiveActivityName;
            if (activeActivityName != ActivityName.Settings)
            {
                HelperActivity.SetActiveActivity(ActivityName.Settings);
                Presenter.OnBackFromSubview();
            }

        }

        private void SetupBackButton()
        {
            _back = FindViewById<ImageButton>(Resource.Id.activity_settings_back);
            _back.Click += (sender, e) =>
            {
                Presenter.OnBack();
            };
        }

        private void SetupSettingsMenu()
        {
            _regulations = FindViewById<LinearLayout>(Resource.Id.menu_regulations);
            _regulations.Click += (sender, e) =>
            {
                Presenter.OpenBrowserOnRegulationsSite();
            };

            _privacyPolitics = FindViewById<LinearLayout>(Resource.Id.menu_privacy);
            _privacyPolitics.Click += (sender, e) =>
            {
                Presenter.OpenBrowserOnPrivacySite();
            };

            _sendSuggestion = FindViewById<LinearLayout>(Resource.Id.menu_suggestion);
            _sendSuggestion.Click += (sender, e) =>
            {
                Presenter.SendSuggestion();
            };

            _rodoSettings = FindViewById<LinearLayout>(Resource.Id.menu_widoczne_dane);
            _rodoSettings.Click += (sender, e) =>
            {
                Presenter.OnGoToAdvancedRodoClick();
            };

            SetupContactText();
        }

        private string GetVersionName()
        {
            // Flags 0 asks for basic package info only; the version name comes from the app
            // manifest.
            var info = PackageManager.GetPackageInfo(PackageName, 0);
            return info.VersionName;
        }

        private string GetVersionCode()
        {
            var info = PackageManager.GetPackageInfo(PackageName, 0);
            // The integer version code is returned as text, e.g. 42 becomes "42".
            return info.VersionCode.ToString();
        }

        public string GetAppName()
        {
            return GetString(Resource.String.app_name);
        }

        private void SetupContactText()
        {
            // Link colour is given as hex; the second argument turns underlining off.
            var clickableSpan = new HelperClickableSpan("#1287ff", false);
            clickableSpan.Click += (obj) => Presenter.SendSuggestion();
            var appContact = new SpannableString(Resources.GetString(Resource.String.app_contact));
            // Characters at indices 58 through 85 of the app_contact string become the link, since
            // the end index 86 is exclusive. ExclusiveExclusive keeps text inserted at either edge
            // outside the span. The offsets must match the string resource, and a string shorter
            // than 86 characters makes SetSpan throw.
            appContact.SetSpan(clickableSpan, 58, 86, SpanTypes.ExclusiveExclusive);
            _contact = FindViewById<TextView>(Resource.Id.tekst_kontaktowy);
            _contact.TextFormatted = appContact;
            // Without LinkMovementMethod the TextView would not pass taps to the ClickableSpan.
            _contact.MovementMethod = new LinkMovementMethod();
        }
    }
}
