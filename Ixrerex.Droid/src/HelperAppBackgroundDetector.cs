/*
 * Treats the system's UiHidden trim level as the app's interface going to the background and tells
 * the listener each time it arrives. Other trim levels, low memory and configuration changes are
 * ignored.
 */
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Java.Lang;

namespace Ixrerex.Droid
{
    public class HelperAppBackgroundDetector : Java.Lang.Object, IComponentCallbacks2
    {
        IHelperAppBackgroundDetector _listener;

        public HelperAppBackgroundDetector(IHelperAppBackgroundDetector listener)
        {
            _listener = listener;
        }

        public void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public void OnLowMemory()
        {
        }

        public void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
            // Only this exact level counts, and a null listener is skipped.
            if (level == TrimMemory.UiHidden && _listener != null)
            {
                _listener.OnAppBackground();
            }
        }
    }
}
