/*
 * Drives the consent screen: SendPageViewStats reports a page view, SetNextScreen records which
 * screen should follow, and OnBack closes the screen and then navigates onward only when that
 * recorded name matches city selection or home. SetNextScreen must therefore run before OnBack for
 * any onward navigation to happen.
 */
namespace Ixrerex.Logic
{
    /// <summary>
    /// Klasa-prezenter dla widoku Mobile/RodoZgodaScreen.xaml
    /// </summary>
    public class PresenterRodoDidomi : PresenterBase<IInteractorRodoDidomi, IRoutingRodoDidomi, IViewRodoDidomi>, IPresenterRodoDidomi
    {
        /// <summary>
        /// Screen name compared in OnBack; null means closing only.
        /// </summary>
        string _nextScreen;      

        #region Konstruktor
        /// <summary>
        /// Kontruktor
        /// </summary>
        /// <param name="interactor">Interaktor - warstwa logiki</param>
        /// <param name="routing">Nawigacja</param>
        /// <param name="view">Widok</param>
        public PresenterRodoDidomi(IInteractorRodoDidomi interactor, IRoutingRodoDidomi routing, IViewRodoDidomi view) : base(interactor, routing, view)
        {
        }
        #endregion
        #region Interface members

        public void UpdateView()
        {
        }

        /// <summary>
        /// Wysyła statystyki odwiedzin ekranu
        /// </summary>
        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Rodo, null);
        }

        public void SetNextScreen(string nextScreen)
        {
            _nextScreen = nextScreen;
        }

        // Reakcja na kliknięcie ikony powrotu przez użytkownika
        public void OnBack()
        {
            Routing.CloseScreen();
            // Any other value, including null, only closes the screen.
            if (_nextScreen == Stats.ScreenName_CitySelect)
            {
                Routing.GoToCitySelectScreen();
                // Clearing keeps a repeated OnBack from navigating again.
                _nextScreen = null;
            }
            else if (_nextScreen == Stats.ScreenName_Home)
            {
                Routing.GoToMainScreen();
                _nextScreen = null;
            }
        }

        #endregion
    }
}
