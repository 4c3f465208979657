/*
 * Presents an app-update prompt: a caller stores a VersionCheckDetails with
 * SetVersionCheckDetails, then UpdateView copies its title, message, icon URL, app name, company
 * and button text onto the view. Tapping the update button reports a stats event and has routing
 * open the stored store URL. Page views are reported through QuadeTraManager.
 */
using Ixrerex.DataSource;


namespace Ixrerex.Logic
{
    public sealed class PresenterAppUpdate : PresenterBase<IInteractorAppUpdate, IRoutingAppUpdate, IViewAppUpdate>, IPresenterAppUpdate
    {
        VersionCheckDetails _versionCheckDetails;

        public PresenterAppUpdate(IInteractorAppUpdate interactor, IRoutingAppUpdate routing, IViewAppUpdate view) : base(interactor, routing, view)
        {
        }

        public void UpdateView()
        {
            // Until SetVersionCheckDetails has been called, the view is left unchanged, so the
            // details must be stored before this call.
            if (_versionCheckDetails is null)
                return;

            View.SetTitle(_versionCheckDetails.Title);
            View.SetMessage(_versionCheckDetails.Message);
            View.SetIcon(_versionCheckDetails.AppIconUrl);
            View.SetAppName(_versionCheckDetails.AppName);
            View.SetAppCompany(_versionCheckDetails.AppCompany);
            View.SetUpdateButtonText(_versionCheckDetails.ButtonText);
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_AppUpdate);
        }

        public void SetVersionCheckDetails(VersionCheckDetails versionCheckDetails)
        {
            _versionCheckDetails = versionCheckDetails;
        }

        public void OnAppUpdateButtonClick()
        {
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_AppUpdate_TapOnUpdateButton, Stats.ScreenName_AppUpdate);
            // The tap event is sent before the market opens, and the URL comes from the details
            // stored earlier.
            Routing.OpenAppMarket(_versionCheckDetails.StoreUrl);
        }
    }
}
