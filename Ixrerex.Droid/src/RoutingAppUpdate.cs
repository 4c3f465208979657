using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class RoutingAppUpdate : RoutingBase<IViewAppUpdate>, IRoutingAppUpdate
    {
        public RoutingAppUpdate(Android.App.Activity activity) : base(activity) { }

        /// <summary>
        /// Opens the store link (market://...) in the store app.
        /// </summary>
        public void OpenAppMarket(string appMarketUrl)
        {
            new HelperAppDetector(Activity).OpenDeeplinkUrl(appMarketUrl);
        }
    }
}
