/*
 * Shows a screen whose HTML text comes from a bundled asset and whose buttons forward every tap to
 * the presenter. CreateModule builds the routing, interactor and presenter, the Setup methods bind
 * views and click handlers, and the presenter drives the view back through ShowRodoText,
 * SetRodoText and GetRodoText. OnResume reads the activity name shared through HelperActivity to
 * tell a plain resume from a return after RoutingRodo opened another screen or the browser.
 */
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivityRodo : ActivityBase<IPresenterRodo>, IViewRodo
    {
        private const string RodoHtmlFile = "rodo.html";

        public override int LayoutId => Resource.Layout.activity_rodo;

        private ImageButton _closeButton;
        private Button _goToAppButton;
        private TextView _buttonAdvanced;
        private TextView _buttonRegulations;
        private TextView _buttonPrivacyPolicy;
        private WebView _webViewInfo;



        /// <summary>
        /// Builds the module graph. The interactor's Presenter is set after construction because
        /// the presenter needs the interactor in its constructor, so the two end up referencing
        /// each other.
        /// </summary>
        protected override IPresenterRodo CreateModule()
        {
            var routing = new RoutingRodo(this);
            var interactor = new InteractorRodo();
            var presenter = new PresenterRodo(interactor, routing, this);
            interactor.Presenter = presenter;
            return presenter;
        }



        protected override void SetupComponents()
        {
            SetupCloseButton();
            SetupGoToAppButton();
            SetupButtonAdvanced();
            SetupButtonRegulations();
            SetupButtonPrivacyPolicy();
            SetupWebViewInfo();
        }



        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }



        /// <summary>
        /// RoutingRodo stores the target screen's name in HelperActivity before navigating away, so
        /// a name other than Rodo here means the user has come back from that screen. The name is
        /// reset to Rodo so that OnBackFromSubview runs once per return and not on every later
        /// resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            Presenter?.UpdateView();
            var lastActiveActivityName = HelperActivity.LastActiveActivityName;
            if (lastActiveActivityName != ActivityName.Rodo)
            {
                HelperActivity.SetActiveActivity(ActivityName.Rodo);
                Presenter.OnBackFromSubview();
            }
        }



        public void ShowRodoText(bool visible)
        {
            _webViewInfo.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }



        /// <summary>
        /// An empty base URL and a null history URL are passed, so the HTML is shown as given, and
        /// taps on its links go to RodoScreenWebClient.
        /// </summary>
        public void SetRodoText(string text)
        {
            _webViewInfo.LoadDataWithBaseURL("", text, "text/html", "utf-8", null);
        }



        /// <summary>
        /// Reads the whole rodo.html asset as text; disposing the reader also closes the asset
        /// stream.
        /// </summary>
        public string GetRodoText()
        {
            using (StreamReader reader = new StreamReader(Assets.Open(RodoHtmlFile)))
            {
                return reader.ReadToEnd();
            }
        }



        private void SetupCloseButton()
        {
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);
            _closeButton.Click += (sender, e) => Presenter.OnCloseButtonClick();
        }



        private void SetupGoToAppButton()
        {
            _goToAppButton = FindViewById<Button>(Resource.Id.go_to_application_button);
            _goToAppButton.Click += (sender, e) => Presenter.OnGoToAppButtonClick();
        }



        private void SetupButtonAdvanced()
        {
            _buttonAdvanced = FindViewById<TextView>(Resource.Id.rodo_button_advanced);
            _buttonAdvanced.Click += (sender, e) => Presenter.OnGoToAdvancedRodoClick();
        }



        private void SetupButtonRegulations()
        {
            _buttonRegulations = FindViewById<TextView>(Resource.Id.rodo_button_regulations);
            _buttonRegulations.Click += (sender, e) => Presenter.OnGoToRegulationsScreenClick();
        }



        private void SetupButtonPrivacyPolicy()
        {
            _buttonPrivacyPolicy = FindViewById<TextView>(Resource.Id.rodo_button_privacy_policy);
            _buttonPrivacyPolicy.Click += (sender, e) => Presenter.OnGoToPrivacyRegulationsScreenClick();
        }



        private void SetupWebViewInfo()
        {
            _webViewInfo = FindViewById<WebView>(Resource.Id.rodo_info);
            // Every link tapped in the text is passed to an external app by RodoScreenWebClient
            // instead of loading inside this view.
            _webViewInfo.SetWebViewClient(new RodoScreenWebClient());
            WebSettings webSettings = _webViewInfo.Settings;
            webSettings.JavaScriptEnabled = true;
            webSettings.BuiltInZoomControls = false;
        }
    }
}
