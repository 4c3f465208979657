using QuadeTra;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IPresenterSettings" />
    public class PresenterSettings : PresenterBase<IInteractorSettings, IRoutingSettings, IViewSettings>, IPresenterSettings
    {
        private const string UrlRegulations = "http://regulations.example/";
        private const string UrlPrivacyPolicy = "https://privacy.example";
        private const string SuggestionMail = "kontakt@publisher.example";
        private const string SuggestionMailTitle = "Sugestia dotycząca aplikacji";
        private const string ScreenName = "Ekran Ustawienia";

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
            View.SetAppVersionInfo($"{View.GetAppName()} {View.GetAppVersionName()} ({View.GetAppVersionCode()})");
        }

        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView("pv_ekran_ustawienia");
        }

        public void OnBack()
        {
            Routing.CloseScreen();
        }

        public void OpenBrowserOnRegulationsSite()
        {
            QuadeTraManager.SendStatsForEvent("regulamin_aplikacji", ScreenName);
            Routing.OpenBrowserOnSite(UrlRegulations);
        }

        public void OpenBrowserOnPrivacySite()
        {
            QuadeTraManager.SendStatsForEvent("polityka_prywatnosci", ScreenName);
            Routing.OpenBrowserOnSite(UrlPrivacyPolicy);
        }

        public void OnGoToAdvancedRodoClick()
        {
            QuadeTraManager.SendStatsForEvent("ustawienia_zaawansowane", ScreenName);
            Routing.GoToAdvancedRodoScreen();
        }

        public void SendSuggestion()
        {
            QuadeTraManager.SendStatsForEvent("napisz_sugestie", ScreenName);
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
