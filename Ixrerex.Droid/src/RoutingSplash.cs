/*
 * Routes from the splash screen to the app update, city select, main or Rodo screen. Each route
 * marks the active screen in HelperActivity before starting the next activity.
 */
using Android.Content;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Newtonsoft.Json;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Each route replaces the splash, so back never returns to it.
    /// </summary>
    public class RoutingSplash : RoutingBase<IViewSplash>, IRoutingSplash
    {
        public RoutingSplash(Android.App.Activity activity) : base(activity) { }

        public void GoToAppUpdateScreen(VersionCheckDetails versionCheckDetails)
        {
            // Every route follows the same order: mark the screen, start the activity, then finish
            // this one.
            HelperActivity.SetActiveActivity(ActivityName.AppUpdate);
            var intent = new Intent(Activity, typeof(ActivityAppUpdate));
            // The details travel as JSON text under ActivityAppUpdate's key, and that screen
            // deserializes them back.
            intent.PutExtra(ActivityAppUpdate.VERSION_CHECK_DETAILS_BUNDLE, JsonConvert.SerializeObject(versionCheckDetails));
            Activity.StartActivity(intent);
            Activity.Finish();
        }

        public void GoToCitySelectScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.CitySelect);
            Activity.StartActivity(new Intent(Activity, typeof(ActivityCitySelect)));
            Activity.Finish();
        }

        public void GoToMainScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.Home);
            Activity.StartActivity(new Intent(Activity, typeof(ActivityMain)));
            Activity.Finish();
        }

        public void GoToRodoScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.Rodo);
            Activity.StartActivity(new Intent(Activity, typeof(ActivityRodo)));
            Activity.Finish();
        }
    }
}
