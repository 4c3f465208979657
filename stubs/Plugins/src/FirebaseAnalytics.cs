// Stand-in for Firebase Analytics (Xamarin.Firebase.Analytics): logged events and their parameters go to the device log.
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics _instance = new FirebaseAnalytics();

        private FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context) => _instance;

        public void LogEvent(string name, Bundle parameters) =>
            DeviceState.Log($"Firebase.Analytics {name} {string.Join(", ", parameters?.KeySet().Select(k => $"{k}={parameters.GetString(k)}") ?? Enumerable.Empty<string>())}".TrimEnd());
    }
}
