/*
 * Router for the web view screen, built on RoutingBase with the given activity.
 */
using Android.App;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class RoutingWebView : RoutingBase<IViewWebView>, IRoutingWebView
    {
        public RoutingWebView(Activity activity) : base(activity) { }

        public void CloseWebView()
        {

        }
    }
}
