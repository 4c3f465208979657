/*
 * Declares the settings presenter: back, two browser openings, advanced Rodo navigation,
 * suggestion sending and return from a subview, none taking arguments.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterSettings : IPresenterBase
    {
        void OnBack();
        void OpenBrowserOnRegulationsSite();
        void OpenBrowserOnPrivacySite();
        void OnGoToAdvancedRodoClick();
        void SendSuggestion();
        void OnBackFromSubview();
    }
}
