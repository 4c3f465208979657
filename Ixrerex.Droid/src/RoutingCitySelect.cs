/*
 * From city selection, goes either to city search or to the main screen. Each path records the
 * target as the active screen, starts it and finishes the current activity.
 */
using Android.App;
using Android.Content;
using Ixrerex.Logic;
using Ixrerex.Droid.UI.Modules.CitySearch;

namespace Ixrerex.Droid
{
	public class RoutingCitySelect : RoutingBase<IViewCitySelect>, IRoutingCitySelect
    {
        public RoutingCitySelect(Activity activity) : base(activity) { }

        public void GoToCitySearchScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.CitySearch);
			var intent = new Intent(Activity, typeof(ActivityCitySearch));
			Activity.StartActivity(intent);
            Activity.Finish();
        }

        public void GoToMainScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.Home);
            var intent = new Intent(Activity, typeof(ActivityMain));
            // ClearTop removes any activities stacked above an existing main activity, so they are
            // not left behind it.
            intent.AddFlags(ActivityFlags.ClearTop);
            Activity.StartActivity(intent);
            Activity.Finish();
        }
    }
}
