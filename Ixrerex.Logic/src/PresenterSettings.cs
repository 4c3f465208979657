/*
 * Presenter of the settings screen. Each button first sends a statistics event tagged with the
 * settings screen name, then asks routing to open a site, the mail app or the advanced Rodo
 * screen. It also builds the version line from values the view supplies.
 */
using QuadeTra;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IPresenterSettings" />
    public class PresenterSettings : PresenterBase<IInteractorSettings, IRoutingSettings, IViewSettings>, IPresenterSettings
    {
        /// <summary>
        /// Targets for the browser and mail routes. The mail title is passed on unchanged.
        /// </summary>
        private const string UrlRegulations = "http://regulations.example/";
        private const string UrlPrivacyPolicy = "https://privacy.example";
        private const string SuggestionMail = "kontakt@publisher.example";
        private const string SuggestionMailTitle = "Sugestia dotycząca aplikacji";

        /// <inheritdoc cref="IPresenterSettings" />
        public PresenterSettings(IInteractorSettings interactor, IRoutingSettings routing, IViewSettings view)
          : base(interactor, routing, view)
        {
        }

        /// <summary>
        /// Shows "app name version (code)".
        /// </summary>
        public void UpdateView()
        {
            // For example, name "App", version name "2.1" and code "30" give "App 2.1 (30)".
            View.SetAppVersionInfo($"{View.GetAppName()} {View.GetAppVersionName()} ({View.GetAppVersionCode()})");
        }

        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView(Stats.EventName_PageView_Settings);
        }

        public void OnBack()
        {
            // Back only closes the screen and sends no statistic.
            Routing.CloseScreen();
        }

        public void OpenBrowserOnRegulationsSite()
        {
            // The statistic goes out before routing, so it is sent even if no browser opens.
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Settings_TapOnRegulationsButton, Stats.ScreenName_Settings);
            Routing.OpenBrowserOnSite(UrlRegulations);
        }

        public void OpenBrowserOnPrivacySite()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Settings_TapOnPrivacyPolicyButton, Stats.ScreenName_Settings);
            Routing.OpenBrowserOnSite(UrlPrivacyPolicy);
        }

        public void OnGoToAdvancedRodoClick()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Settings_TapOnRodoAdvancedButton, Stats.ScreenName_Settings);
            Routing.GoToAdvancedRodoScreen();
        }

        public void SendSuggestion()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_Settings_TapOnSendSuggestionButton, Stats.ScreenName_Settings);
            Routing.OpenMailApp(SuggestionMail, SuggestionMailTitle);
        }

        /// <summary>
        /// Back on this screen, its page view counts again.
        /// </summary>
        public void OnBackFromSubview()
        {
            SendPageViewStats();
        }
    }
}
