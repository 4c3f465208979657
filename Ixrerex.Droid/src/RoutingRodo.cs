/*
 * Navigates away from the screen built by ActivityRodo. Each route first stores the target's name
 * in HelperActivity, and ActivityRodo.OnResume compares that name when the user returns.
 */
using Android.Content;
using Android.Net;
using Ixrerex.Logic;
using static Plugin.Share.CrossShare;

namespace Ixrerex.Droid
{
    public class RoutingRodo : RoutingBase<IViewRodo>, IRoutingRodo
    {
        public RoutingRodo(Android.App.Activity activity) : base(activity) { }

        public void GoToAdvancedRodoScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.RodoAdvanced);
            var intent = new Intent(Activity, typeof(ActivityRodoAdvanced));
            Activity.StartActivity(intent);
        }

        public void GoToCitySelectScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.CitySelect);
            var intent = new Intent(Activity, typeof(ActivityCitySelect));
            Activity.StartActivity(intent);
            // Finishing this activity removes it from the back stack, so Back on the next screen
            // does not return here. GoToMainScreen does the same.
            Activity.Finish();
        }



        public void GoToMainScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.Home);
            var intent = new Intent(Activity, typeof(ActivityMain));
            Activity.StartActivity(intent);
            Activity.Finish();
        }



        public void OpenBrowser(string url)
        {
            // The Browser name is stored even when the share plugin reports no support and nothing
            // opens.
            HelperActivity.SetActiveActivity(ActivityName.Browser);
            if (IsSupported)
            {
                Current.OpenBrowser(url, null);
            }
        }
    }
}
