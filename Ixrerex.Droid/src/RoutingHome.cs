using Android.Content;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class RoutingHome : RoutingBase<IViewHome>, IRoutingHome
    {
        public RoutingHome(Android.App.Activity activity) : base(activity) { }

        /// <summary>
        /// A forced update replaces the main screen, as it replaces the splash.
        /// </summary>
        public void GoToAppUpdateScreen(VersionCheckDetails versionCheckDetails)
        {
            new RoutingSplash(Activity).GoToAppUpdateScreen(versionCheckDetails);
        }

        public void OpenArticleInWebView(Article article)
        {
            HelperActivity.SetActiveActivity(ActivityName.WebView);
            var intent = new Intent(Activity, typeof(ActivityWebView));
            intent.PutExtra(ActivityWebView.WEBVIEW_URL_BUNDLE, article.Url + "?aplikacja=android");
            Activity.StartActivity(intent);
            Activity.OverridePendingTransition(Resource.Animation.slide_in_fade_in, 0);
        }

        public void GoToCitySelectScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.CitySelect);
            Activity.StartActivity(new Intent(Activity, typeof(ActivityCitySelect)));
        }

        public void GoToSettingsScreen()
        {
            HelperActivity.SetActiveActivity(ActivityName.Settings);
            Activity.StartActivity(new Intent(Activity, typeof(ActivitySettings)));
        }

        /// <summary>
        /// Without consent the consent sheet replaces the main screen, as it replaces the splash; it routes on
        /// from there.
        /// </summary>
        public void GoToRodoScreen()
        {
            new RoutingSplash(Activity).GoToRodoScreen();
        }
    }
}
