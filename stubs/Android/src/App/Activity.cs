// Stand-in for Android.App: Application, Activity (with its lifecycle driven by Platform), dialogs and toasts'
// dialog counterpart, and the attributes that declare them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }

        public string Theme { get; set; }

        public LaunchMode LaunchMode { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : ContextWrapper
    {
        private readonly List<IComponentCallbacks> _componentCallbacks = new List<IComponentCallbacks>();
        private readonly List<IActivityLifecycleCallbacks> _lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
        }

        /// <summary>
        /// Both arguments are ignored and nothing is passed to a base constructor, unlike
        /// Xamarin.Android, which wraps the given Java handle.
        /// </summary>
        public Application(IntPtr handle, Runtime.JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public void RegisterComponentCallbacks(IComponentCallbacks callback) => _componentCallbacks.Add(callback);

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _lifecycleCallbacks.Add(callback);

        internal void TrimMemory(TrimMemory level)
        {
            foreach (var callback in _componentCallbacks.OfType<IComponentCallbacks2>().ToList())
            {
                callback.OnTrimMemory(level);
            }
        }

        internal void Notify(Action<IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in _lifecycleCallbacks.ToList())
            {
                call(callback);
            }
        }

        public interface IActivityLifecycleCallbacks : Runtime.IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityStarted(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityStopped(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityDestroyed(Activity activity);
        }
    }

    public class Activity : ContextWrapper
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private View _contentView;
        private bool _attached;

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; private set; }

        public bool IsResumed { get; private set; }

        public Application Application => Platform.Application;

        /// <summary>
        /// The root of the screen's view tree, as the device reads it.
        /// </summary>
        public View ContentView => _contentView;

        internal void Attach(Intent intent) => Intent = intent;

        public void SetContentView(int layoutResId) => _contentView = LayoutInflater.From(this).Inflate(layoutResId, null, false);

        public void SetContentView(View view) => _contentView = view;

        public View FindViewById(int id) => _contentView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                Platform.ScheduleFinish(this);
            }
        }

        public virtual void OnBackPressed() => Finish();

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                Looper.MainLooper.Post(action);
            }
        }

        /// <summary>
        /// The body is empty, so no animation is applied, where Android overrides the transition of
        /// the next activity change.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        internal virtual IEnumerable<Support.V4.App.Fragment> AllFragments => Enumerable.Empty<Support.V4.App.Fragment>();

        internal void PerformCreate()
        {
            // Always gets a null bundle, whereas Android passes the saved state when it recreates
            // an activity, so restoring state never runs in this stub.
            OnCreate(null);
            Application?.Notify(c => c.OnActivityCreated(this, null));
            PerformStart();
        }

        private void PerformStart()
        {
            OnStart();
            if (!_attached && _contentView != null)
            {
                _attached = true;
                _contentView.AttachToWindow();
            }
            Application?.Notify(c => c.OnActivityStarted(this));
            OnResume();
            IsResumed = true;
            foreach (var fragment in AllFragments.ToList())
            {
                fragment.PerformResume();
            }
            Application?.Notify(c => c.OnActivityResumed(this));
        }

        internal void PerformRestart()
        {
            if (IsResumed || IsFinishing)
            {
                return;
            }
            PerformStart();
        }

        internal void PerformPause()
        {
            if (!IsResumed)
            {
                return;
            }
            IsResumed = false;
            foreach (var fragment in AllFragments.ToList())
            {
                fragment.PerformPause();
            }
            OnPause();
            Application?.Notify(c => c.OnActivityPaused(this));
        }

        internal void PerformStop()
        {
            OnStop();
            Application?.Notify(c => c.OnActivityStopped(this));
        }

        internal void PerformDestroy()
        {
            foreach (var fragment in AllFragments.ToList())
            {
                fragment.PerformDestroy();
            }
            OnDestroy();
            Application?.Notify(c => c.OnActivityDestroyed(this));
        }

        /// <summary>
        /// Calls a method the app marked [Export] (as UI tests do), with one string argument or none.
        /// </summary>
        public object InvokeExport(string name, string argument)
        {
            var method = GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), true).Cast<Java.Interop.ExportAttribute>().Any(e => (e.Name ?? m.Name) == name));
            if (method == null)
            {
                throw new MissingMethodException(GetType().Name, name);
            }
            return method.Invoke(this, method.GetParameters().Length == 0 ? new object[0] : new object[] { argument });
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public string Title { get; private set; }

        public void SetTitle(string title) => Title = title;

        public virtual void Show()
        {
            Platform.OpenDialog = this as AlertDialog;
            Platform.Print("dialog " + ToString());
        }

        public void Dismiss()
        {
            if (Platform.OpenDialog == this)
            {
                Platform.OpenDialog = null;
            }
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        public string Message { get; private set; }

        public IEnumerable<string> Buttons => _buttons.Select(b => b.Text);

        public void SetMessage(string message) => Message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => _buttons.Add((text, handler));

        /// <summary>
        /// The reader taps a button: the dialog closes and the button's handler runs.
        /// </summary>
        public bool Tap(string text)
        {
            var index = _buttons.FindIndex(b => b.Text == text);
            if (index < 0)
            {
                return false;
            }
            Dismiss();
            _buttons[index].Handler?.Invoke(this, new DialogClickEventArgs());
            return true;
        }

        public override string ToString() => $"\"{Title}\" \"{Message}\" [{string.Join("] [", Buttons)}]";

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
            }

            public AlertDialog Create() => new AlertDialog();
        }
    }
}
