/*
 * Declares a single callback for an implementer to hear that the app went to the background.
 */
using Android.Content;

namespace Ixrerex.Droid
{
    public interface IHelperAppBackgroundDetector
    {
        void OnAppBackground();
    }
}
