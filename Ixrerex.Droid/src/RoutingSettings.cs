/*
 * Navigation out of the settings screen: closing it, opening a site in the browser, composing a
 * mail and opening the advanced Rodo screen.
 */
using Android.Content;
using Ixrerex.Logic;
using static Plugin.Share.CrossShare;

namespace Ixrerex.Droid
{
    public class RoutingSettings : RoutingBase<IViewSettings>, IRoutingSettings
    {
        public RoutingSettings(Android.App.Activity activity) : base(activity) { }

        public void CloseScreen()
        {
            Activity.Finish();
        }

        public void OpenBrowserOnSite(string url)
        {
            // The active screen is marked before the support check, so it is set even when no
            // browser can be opened.
            HelperActivity.SetActiveActivity(ActivityName.Browser);
            if (IsSupported)
            {
                Current.OpenBrowser(url, null);
            }
        }

        /// <summary>
        /// The same mail, with the device details, as from the consent details.
        /// </summary>
        public void OpenMailApp(string email, string title)
        {
            new RoutingRodoAdvanced(Activity).OpenMailApp(email, title);
        }

        public void GoToAdvancedRodoScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.RodoAdvanced);
            // Unlike the splash routes, settings stays on the back stack.
            Activity.StartActivity(new Intent(Activity, typeof(ActivityRodoAdvanced)));
        }
    }
}
