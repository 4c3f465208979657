/*
 * Drives the main RODO consent screen. Each button handler first reports a page view and an event
 * through QuadeTraManager, then acts. Closing the screen and going to the app both funnel into one
 * private method, which stores acceptance, sends it to the server when accepted, and routes by the
 * current city selection. The constructor switches auto-accept on. The other handlers only
 * navigate or open a browser.
 */
using Ixrerex.DataSource;
using QuadeTra;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IPresenterRodo" />
    public class PresenterRodo : PresenterBase<IInteractorRodo, IRoutingRodo, IViewRodo>, IPresenterRodo
    {
        /// <summary>
        /// Opened in an external browser by the regulations and privacy handlers below.
        /// </summary>
        private const string UrlRegulations = "http://regulations.example/";
        private const string UrlPrivacyPolicy = "https://privacy.example";

        /// <summary>
        /// Supplies the uniqueId handed to SendRodoStatistics; a new HelperDeviceId is built when
        /// none is injected.
        /// </summary>
        private IHelperDeviceId _helperDeviceId;

        /// <inheritdoc cref="IPresenterRodo" />
        public PresenterRodo(IInteractorRodo interactor, IRoutingRodo routing, IViewRodo view, IHelperDeviceId helperDeviceId = null)
            : base(interactor, routing, view)
        {
            //
            // Set RODO acceptance by default.
            // If for whatever reason user didn't accept RODO
            // other screens won't be available to see for the user.
            //
            Interactor.SetRodoAutoAccept(true);

            _helperDeviceId = helperDeviceId ?? new HelperDeviceId();
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public async void OnCloseButtonClick()
        {
            QuadeTraManager.SendCybetorPageView("close view  -->  [CitySelect] / [Home]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Rodo_TapOnCloseRodoButton, Stats.ScreenName_Rodo);

            // Same path as the go-to-app button; only the tracked page view and event differ.
            SendRodoStatisticsAndMoveToProperScreen();
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void OnGoToAppButtonClick()
        {
            QuadeTraManager.SendCybetorPageView("goto App  -->  [CitySelect] / [Home]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Rodo_TapOnGoToAppButton, Stats.ScreenName_Rodo);

            SendRodoStatisticsAndMoveToProperScreen();
        }


        /// <inheritdoc cref="IPresenterRodo" />
        public void OnGoToAdvancedRodoClick()
        {
            QuadeTraManager.SendCybetorPageView("goto Advanced  -->  [RodoAdvanced]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Rodo_TapOnAdvancedSettings, Stats.ScreenName_Rodo);

            Routing.GoToAdvancedRodoScreen();
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void OnGoToRegulationsScreenClick()
        {
            QuadeTraManager.SendCybetorPageView("goto Regulations  -->  [Regulations]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Rodo_TapOnRegulationsButton, Stats.ScreenName_Rodo);

            Routing.OpenBrowser(UrlRegulations);
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void OnGoToPrivacyRegulationsScreenClick()
        {
            QuadeTraManager.SendCybetorPageView("goto PrivacyPolicy  -->  [PrivacyPolicy]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Rodo_TapOnPrivacyPolicyButton, Stats.ScreenName_Rodo);

            Routing.OpenBrowser(UrlPrivacyPolicy);
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void OnBackFromSubview()
        {
            QuadeTraManager.SendCybetorPageView("back from subview  -->  [Rodo]");
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void UpdateView()
        {
            // A null or empty text leaves the view untouched; otherwise the text is set and
            // ShowRodoText receives the current auto-accept flag.
            string rodoText = View.GetRodoText();
            if (!string.IsNullOrEmpty(rodoText))
            {
                View.SetRodoText(rodoText);
                View.ShowRodoText(Interactor.IsRodoAutoAccept());
            }
        }

        /// <inheritdoc cref="IPresenterRodo" />
        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView(Stats.EventName_PageView_Rodo);
        }

        /// <summary>
        /// Leaving the screen copies the auto-accept flag into the accepted flag, so exit counts as
        /// acceptance whenever auto-accept is on, which the constructor sets to true each time this
        /// presenter is built.
        /// </summary>
        private async void SendRodoStatisticsAndMoveToProperScreen()
        {
            bool accepted = Interactor.IsRodoAutoAccept();
            Interactor.SetRodoAccepted(accepted);

            // With auto-accept false, accepted is stored as false and nothing is sent, but the
            // routing below still runs.
            if (accepted)
            {
                // Both constructor arguments carry the same flag, so acceptance always goes out as
                // (true, true) here.
                RodoAcceptance rodoAcceptance = new RodoAcceptance(accepted, accepted);
                string uniqueId = _helperDeviceId.GetDeviceId();
                // SendRodoStatistics is async void, so this returns without waiting and routing
                // does not depend on the server reply.
                Interactor.SendRodoStatistics(rodoAcceptance, uniqueId);
            }

            // The main screen opens only when a non-predefined city is already selected; otherwise
            // the user goes to city selection first.
            if (await Interactor.IsAnyCityNonPredefinedSelected())
            {
                Routing.GoToMainScreen();
            }
            else
            {
                Routing.GoToCitySelectScreen();
            }
        }
    }
}
