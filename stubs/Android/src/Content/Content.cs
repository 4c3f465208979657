// Stand-in for Android.Content (Context, Intent, shared preferences, component callbacks) and Android.Preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Newtonsoft.Json;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public const string InputMethodService = "input_method";
        public const string VibratorService = "vibrator";

        public virtual PackageManager PackageManager { get; } = new PackageManager();

        public virtual AssetManager Assets { get; } = new AssetManager();

        public virtual Resources Resources { get; } = new Resources();

        /// <summary>
        /// Each read builds a new Theme, while Android gives a context its one theme object.
        /// </summary>
        public virtual Resources.Theme Theme => new Resources.Theme();

        public virtual string PackageName => Platform.PackageName;

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// Only the vibrator and input-method names give a service, a new object on every call; any
        /// other name gives null, though Android provides many more services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case VibratorService:
                    return new OS.Vibrator();
                case InputMethodService:
                    return new Views.InputMethods.InputMethodManager();
                default:
                    return null;
            }
        }

        public virtual void StartActivity(Intent intent) => Platform.StartActivity(this, intent);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public interface IComponentCallbacks : Runtime.IJavaObject
    {
        void OnConfigurationChanged(Configuration newConfig);

        void OnLowMemory();
    }

    public interface IComponentCallbacks2 : IComponentCallbacks
    {
        void OnTrimMemory(TrimMemory level);
    }

    public enum TrimMemory
    {
        UiHidden = 20
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 67108864
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(Context context, Type type)
        {
            ComponentType = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The activity class an explicit intent starts; null for an intent to another app.
        /// </summary>
        public Type ComponentType { get; }

        public string Action { get; }

        public Net.Uri Data { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetData(Net.Uri uri)
        {
            Data = uri;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            _extras[name] = value;
            return this;
        }

        /// <summary>
        /// Android returns null when no installed app can handle the intent; this stub never does.
        /// </summary>
        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var value) ? value as string : null;

        /// <summary>
        /// The phone has an app for every intent the app sends (browser, mail, dialer, messages, store).
        /// </summary>
        public ComponentName ResolveActivity(PackageManager packageManager) =>
            new ComponentName();

        /// <summary>
        /// "VIEW https://...", "SENDTO mailto:... subject=..."; what the device prints for an outgoing intent.
        /// </summary>
        public string Describe()
        {
            var action = Action?.Split('.').Last();
            var extras = _extras.Select(e => $"{e.Key.Split('.').Last().ToLowerInvariant()}={(e.Value is string[] values ? string.Join(",", values) : e.Value)}".Trim().Replace("\r", "").Replace("\n", " / "));
            return string.Join(" ", new[] { action, Data?.ToString() }.Concat(extras).Where(p => !string.IsNullOrEmpty(p)));
        }
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();

        int GetInt(string key, int defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);

        ISharedPreferencesEditor Remove(string key);

        bool Commit();
    }

    /// <summary>
    /// Preferences kept as JSON in the app's data folder (shared_prefs/NAME.json).
    /// </summary>
    internal sealed class FileSharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string _path;
        private readonly Dictionary<string, object> _pending = new Dictionary<string, object>();

        public FileSharedPreferences(string name)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify);
            _path = Path.Combine(folder, "shared_prefs", name + ".json");
        }

        /// <summary>
        /// Returns the same object each time, so pending changes from separate Edit calls are
        /// shared until one Commit, unlike Android's separate editors.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public int GetInt(string key, int defValue) => Read().TryGetValue(key, out var value) ? Convert.ToInt32(value) : defValue;

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            _pending[key] = value;
            return this;
        }

        public ISharedPreferencesEditor Remove(string key)
        {
            _pending[key] = null;
            return this;
        }

        /// <summary>
        /// Always returns true; an I/O failure throws here instead of giving false as Android does.
        /// </summary>
        public bool Commit()
        {
            var values = Read();
            foreach (var change in _pending)
            {
                if (change.Value == null)
                {
                    values.Remove(change.Key);
                }
                else
                {
                    values[change.Key] = change.Value;
                }
            }
            _pending.Clear();
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(values));
            return true;
        }

        private Dictionary<string, object> Read() => File.Exists(_path)
            ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(_path))
            : new Dictionary<string, object>();
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            new FileSharedPreferences(context.PackageName + "_preferences");
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string text) => new Uri(text);

        public override string ToString() => _text;
    }
}
