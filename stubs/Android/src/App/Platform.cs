// The stand-in's own runtime (not an Android API): the installed app (its assembly, Resource class, resource and
// asset folders, manifest), the activity stack and its lifecycle, toasts and dialogs, and what the device shows.
// The device host (stubs/Device) starts it and drives it; the Android classes here call into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Android.App
{
    public static class Platform
    {
        private static readonly Dictionary<int, (string Kind, string Name)> _resourceNames = new Dictionary<int, (string, string)>();
        private static readonly Dictionary<(string Kind, string Name), int> _resourceIds = new Dictionary<(string, string), int>();
        private static readonly List<Activity> _stack = new List<Activity>();

        /// <summary>
        /// What the device prints as it happens: activity starts and finishes, intents, toasts, dialogs, crashes.
        /// </summary>
        public static event Action<string> Output;

        public static string AppFolder { get; private set; }

        public static Application Application { get; private set; }

        public static string PackageName { get; private set; }

        public static string VersionName { get; private set; }

        public static int VersionCode { get; private set; }

        public static Activity TopActivity => _stack.LastOrDefault(a => !a.IsFinishing);

        public static AlertDialog OpenDialog { get; internal set; }

        public static string LastToast { get; internal set; }

        public static bool InBackground { get; private set; }

        /// <summary>
        /// Installs and starts the app: its [Application] class, then its MainLauncher activity. The app's
        /// files (Resources/, Assets/, AndroidManifest.xml) are looked for beside the assembly.
        /// </summary>
        public static void Launch(Assembly appAssembly)
        {
            AppFolder = Path.GetDirectoryName(appAssembly.Location);
            ReadResourceClass(appAssembly);
            var manifest = XDocument.Load(Path.Combine(AppFolder, "AndroidManifest.xml")).Root;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attribute(android + "versionName");
            VersionCode = int.Parse((string)manifest.Attribute(android + "versionCode"));
            Looper.Crash -= ReportCrash;
            Looper.Crash += ReportCrash;

            var types = appAssembly.GetTypes();
            var applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
            var launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Looper.MainLooper.Run(() =>
            {
                Application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Runtime.JniHandleOwnership.DoNotTransfer);
                Application.OnCreate();
                StartActivity(Application, new Intent(Application, launcher));
            });
        }

        /// <summary>
        /// The app's process ends: every activity is destroyed.
        /// </summary>
        public static void Shutdown()
        {
            Looper.MainLooper.Run(() =>
            {
                // Unlike Android, where a killed process runs no lifecycle callbacks, this stub
                // pauses, stops and destroys every activity in turn, starting with the top one.
                foreach (var activity in _stack.AsEnumerable().Reverse().ToList())
                {
                    activity.PerformPause();
                    activity.PerformStop();
                    activity.PerformDestroy();
                }
                _stack.Clear();
                OpenDialog = null;
                LastToast = null;
                InBackground = false;
            });
        }

        public static void Print(string line) => Output?.Invoke(line);

        private static void ReportCrash(Exception exception)
        {
            Print($"FATAL EXCEPTION: {exception.GetType().FullName}: {exception.Message}");
            DeviceState.Log($"crash {exception}");
        }

        #region Resources

        private static void ReadResourceClass(Assembly appAssembly)
        {
            _resourceNames.Clear();
            _resourceIds.Clear();
            var resource = appAssembly.GetTypes().Single(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            foreach (var kind in resource.GetNestedTypes())
            {
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)field.GetValue(null);
                    _resourceIds[(kind.Name, field.Name)] = id;
                    if (kind.Name != "Styleable")
                    {
                        _resourceNames[id] = (kind.Name, field.Name);
                    }
                }
            }
        }

        /// <summary>
        /// The name of a resource id of that kind ("Id", "Layout", "Drawable"...); a missing one fails as on a phone.
        /// </summary>
        public static string ResourceName(int id, string kind)
        {
            if (_resourceNames.TryGetValue(id, out var entry) && entry.Kind == kind)
            {
                return entry.Name;
            }
            throw new Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x} ({kind})");
        }

        public static string IdName(int id) =>
            _resourceNames.TryGetValue(id, out var entry) && entry.Kind == "Id" ? entry.Name : null;

        public static int ResourceId(string kind, string name)
        {
            if (_resourceIds.TryGetValue((kind, name), out var id))
            {
                return id;
            }
            throw new Content.Res.Resources.NotFoundException($"{kind}/{name}");
        }

        /// <summary>
        /// The file of a resource (Resources/drawable/name.*, Resources/anim/name.xml...); it must exist.
        /// </summary>
        public static string ResourceFile(string folder, string name)
        {
            var directory = Path.Combine(AppFolder, "Resources", folder);
            var file = Directory.Exists(directory) ? Directory.GetFiles(directory, name + ".*").FirstOrDefault() : null;
            return file ?? throw new Content.Res.Resources.NotFoundException($"file res/{folder}/{name}");
        }

        #endregion

        #region Activities

        internal static void StartActivity(Context from, Intent intent)
        {
            if (intent.ComponentType == null)
            {
                DeviceState.SendOutgoingIntent(intent.Describe());
                return;
            }
            var launchMode = intent.ComponentType.GetCustomAttribute<ActivityAttribute>()?.LaunchMode;
            var existing = _stack.LastOrDefault(a => a.GetType() == intent.ComponentType && !a.IsFinishing);
            if (existing != null && ((intent.Flags & ActivityFlags.ClearTop) != 0 || launchMode == Content.PM.LaunchMode.SingleTask))
            {
                foreach (var above in _stack.SkipWhile(a => a != existing).Skip(1).Where(a => !a.IsFinishing).ToList())
                {
                    above.Finish();
                }
                if (launchMode == Content.PM.LaunchMode.SingleTask)
                {
                    existing.Intent = intent;
                    return;
                }
                existing.Finish();
            }
            var previous = TopActivity;
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Attach(intent);
            _stack.Add(activity);
            Print("start " + intent.ComponentType.Name);
            activity.PerformCreate();
            // The new activity is created before the one below it is paused and stopped. On
            // Android the previous activity is paused before the new one is created.
            if (previous != null && !previous.IsFinishing)
            {
                previous.PerformPause();
                previous.PerformStop();
            }
        }

        /// <summary>
        /// Removes a finishing activity once the code that finished it has run, and brings back the one below.
        /// </summary>
        internal static void ScheduleFinish(Activity activity)
        {
            Looper.MainLooper.Post(() =>
            {
                if (!_stack.Contains(activity))
                {
                    return;
                }
                var wasTop = _stack.Last() == activity;
                // The finishing activity is destroyed before the one below restarts. On Android
                // the one below resumes first, and the finishing activity is stopped and destroyed
                // afterwards.
                activity.PerformPause();
                activity.PerformStop();
                activity.PerformDestroy();
                _stack.Remove(activity);
                Print("finish " + activity.GetType().Name);
                var top = TopActivity;
                if (wasTop && top != null && !InBackground)
                {
                    top.PerformRestart();
                }
                if (_stack.Count == 0)
                {
                    Print("app closed");
                }
            });
        }

        public static void Back() => Looper.MainLooper.Run(() => TopActivity?.OnBackPressed());

        /// <summary>
        /// The reader leaves the app (home button): the screen pauses and stops, and the app is told its UI is hidden.
        /// </summary>
        public static void GoToBackground()
        {
            Looper.MainLooper.Run(() =>
            {
                var top = TopActivity;
                InBackground = true;
                top?.PerformPause();
                top?.PerformStop();
                Application?.TrimMemory(TrimMemory.UiHidden);
            });
        }

        public static void ComeToForeground()
        {
            Looper.MainLooper.Run(() =>
            {
                InBackground = false;
                TopActivity?.PerformRestart();
            });
        }

        #endregion

        internal static void ShowToast(string text)
        {
            LastToast = text;
            Print("toast " + text);
        }
    }
}
