/*
 * Moves from city search to city selection. It records CitySelect as the active screen, starts
 * that activity and finishes the current one, so back does not return to search.
 */
using Android.App;
using Android.Content;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
	public class RoutingCitySearch : RoutingBase<IViewCitySearch>, IRoutingCitySearch
    {
        public RoutingCitySearch(Activity activity) : base(activity) { }

        public void GoToCitySelectScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.CitySelect);
			var intent = new Intent(Activity, typeof(ActivityCitySelect));
			Activity.StartActivity(intent);
            Activity.Finish();
        }
    }
}
