/*
 * Keeps the name of the screen most recently marked active in a static field shared by the whole
 * app. Routing classes set it before navigating, and screens read it on resume.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Ixrerex.Droid
{
    public class HelperActivity
    {
        /// <summary>
        /// Double-checked locking: the volatile field and the second null check inside the lock let
        /// only one instance be created. Creating it resets LastActiveActivityName to Unknown,
        /// overwriting any value set before Instance was first read.
        /// </summary>
        private static volatile HelperActivity _instance = null;
        private static object _syncObject = new object();
        public static ActivityName LastActiveActivityName;

        public static HelperActivity Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new HelperActivity();
                        }
                    }
                }
                return _instance;
            }
        }

        private HelperActivity()
        {
            LastActiveActivityName = ActivityName.Unknown;
        }

        public static void SetActiveActivity(ActivityName name)
        {
            LastActiveActivityName = name;
        }
    }
}
