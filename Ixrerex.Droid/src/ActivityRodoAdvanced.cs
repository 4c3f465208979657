/*
 * Consent details screen: it shows the bundled advanced consent HTML and lets the user turn
 * consent on or off, go back, or tap the contact name, forwarding each action to the presenter.
 * CreateModule wires routing, interactor and presenter together, SetupComponents looks up the
 * views and attaches handlers, and SetupLogic reports the page view. The presenter drives the view
 * through SetRodoAccepted and SetRodoText, and reads the asset text through GetRodoText. The
 * switch handler and SetRodoAccepted share _agreementWasSet, so switch changes reach the presenter
 * only after it has set the initial value.
 */
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Webkit;
using Android.Widget;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Consent details screen with the agreement switch, back button and contact link.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivityRodoAdvanced : ActivityBase<IPresenterRodoAdvanced>, IViewRodoAdvanced
    {
        private const string RodoHtmlFile = "rodo_advanced.html";

        public override int LayoutId => Resource.Layout.activity_rodo_advanced;

        private Switch _agreement;
        /// <summary>
        /// Guards the switch handler: changes before the presenter's first SetRodoAccepted are not
        /// reported.
        /// </summary>
        private bool _agreementWasSet = false;
        private ImageButton _back;
        private TextView _inspectorName;
        private WebView _webViewInfo;



        protected override IPresenterRodoAdvanced CreateModule()
        {
            var routing = new RoutingRodoAdvanced(this);
            var interactor = new InteractorRodoAdvanced();
            var presenter = new PresenterRodoAdvanced(interactor, routing, this);
            // The presenter takes the interactor in its constructor, so the back reference can
            // only be set afterwards.
            interactor.Presenter = presenter;
            return presenter;
        }



        protected override void SetupComponents()
        {
            SetupUserAgreementSwitch();
            SetupBackButton();
            SetupInspectorName();
            SetupWebViewInfo();
        }



        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }



        public void SetRodoAccepted(bool accepted)
        {
            // Setting Checked fires CheckedChange, but _agreementWasSet is still false on the
            // first call, so the initial value is not echoed back. Later calls do report to the
            // presenter.
            _agreement.Checked = accepted;
            _agreementWasSet = true;
        }



        public void SetRodoText(string text)
        {
            _webViewInfo.LoadDataWithBaseURL("", text, "text/html", "utf-8", null);
        }



        public string GetRodoText()
        {
            // Disposing the reader also closes the asset stream once the whole text has been read.
            using (StreamReader reader = new StreamReader(Assets.Open(RodoHtmlFile)))
            {
                return reader.ReadToEnd();
            }
        }



        private void SetupUserAgreementSwitch()
        {
            _agreement = FindViewById<Switch>(Resource.Id.user_agreement);
            _agreement.CheckedChange += (sender, e) =>
            {
                // Until SetRodoAccepted has run once, user toggles are dropped too, not just the
                // one made in code.
                if (_agreementWasSet)
                {
                    Presenter.OnRodoAccepted(_agreement.Checked);
                }
            };
        }



        private void SetupBackButton()
        {
            _back = FindViewById<ImageButton>(Resource.Id.back);
            _back.Click += (sender, e) => Presenter.OnBack();
        }



        private void SetupInspectorName()
        {
            _inspectorName = FindViewById<TextView>(Resource.Id.inspector_name);
            _inspectorName.Click += (sender, e) => Presenter.OnRodoMasterContactClick();
        }



        private void SetupWebViewInfo()
        {
            _webViewInfo = FindViewById<WebView>(Resource.Id.rodo_advanced_info);
            // Same WebView setup as the start screen: the custom client, JavaScript on and zoom
            // controls off.
            _webViewInfo.SetWebViewClient(new RodoScreenWebClient());
            WebSettings webSettings = _webViewInfo.Settings;
            webSettings.JavaScriptEnabled = true;
            webSettings.BuiltInZoomControls = false;
        }
    }
}
