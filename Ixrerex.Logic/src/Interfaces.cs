namespace Ixrerex.Logic
{
    /// <summary>
    /// Interfejs-komunikacja ze strony prezentera do widoku Mobile/RodoZgodaScreen.xaml
    /// </summary>
    public interface IPresenterRodoDidomi : IPresenterBase
    {
        /// <summary>
        /// Value must match a screen name the presenter checks in OnBack; otherwise back only
        /// closes.
        /// </summary>
        void SetNextScreen(string nextScreen);
        void OnBack();
    }

    /// <summary>
    /// Interfejs-komunikacja ze strony routingu do widoku Mobile/RodoZgodaScreen.xaml
    /// </summary>
    public interface IRoutingRodoDidomi : IRoutingBase
    {
        void GoToCitySelectScreen();
        void GoToMainScreen();
        void CloseScreen();
    }    
}
