/*
 * Declares an enum of the app's screens; Unknown comes first, so it is the zero value and the
 * default of an uninitialized field.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using static Ixrerex.DataSource.Constants;

namespace Ixrerex.Droid
{
    public enum ActivityName
    {
        Unknown,
        Splash,
        AppUpdate,
        Rodo,
        RodoAdvanced,
        CitySelect,
        CitySearch,
        Main,
        Home,
        Browse,
        WebView,
        Settings,
        Browser
    }
}
