using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using NordaZa;
using QuadeTra;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Sets the app going: registers the data modules, the statistics tracker and the background detector, and tells
    /// the screens on the event bus when the app goes to the background and when it comes back.
    /// </summary>
    [Application]
    public class IxrerexApplication : Application, IHelperAppBackgroundDetector, Application.IActivityLifecycleCallbacks
    {
        private bool _isInBackground;

        public IxrerexApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            DIProvider.RegisterAllDependencies();
            QuadeTraManager.SetDelegate(new QuadeTraTracker(this));
            RegisterComponentCallbacks(new HelperAppBackgroundDetector(this));
            RegisterActivityLifecycleCallbacks(this);
        }

        public void OnAppBackground()
        {
            _isInBackground = true;
            EventBus.Instance.Send(this, EventChannel.GoToBackgroundMode);
        }

        /// <summary>
        /// The first screen resumed after the app was in the background brings it back.
        /// </summary>
        public void OnActivityResumed(Activity activity)
        {
            if (_isInBackground)
            {
                _isInBackground = false;
                EventBus.Instance.Send(this, EventChannel.BackFromBackgroundMode);
            }
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }
    }
}
