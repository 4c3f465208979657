/*
 * Declares the Rodo screen presenter's handlers, all taking no arguments, including
 * OnBackFromSubview for returning from a subview.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterRodo : IPresenterBase
    {
        void OnCloseButtonClick();
        void OnGoToAppButtonClick();
        void OnGoToAdvancedRodoClick();
        void OnGoToRegulationsScreenClick();
        void OnGoToPrivacyRegulationsScreenClick();
        void OnBackFromSubview();
    }
}
