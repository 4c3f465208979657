// Stand-in for the phone (see Program.cs): the device's commands, usable in-process by tests. Every command runs
// on the main looper, which then runs until it has been idle for a moment, so the results of network calls show.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ViewPager = Android.Support.V4.View.ViewPager;

namespace Ixrerex.Device
{
    public sealed class Device : IDisposable
    {
        /// <summary>
        /// How long the main looper must stay empty before a command counts as done: longer than the 500 ms the
        /// app's town search waits after the phrase changes (typing, refresh, location).
        /// </summary>
        public const int IdleMilliseconds = 1200;

        private static int _requestsInFlight;
        private readonly TextWriter _output;
        private readonly string _previousDataFolder = Environment.GetEnvironmentVariable("XDG_DOCUMENTS_DIR");

        /// <summary>
        /// A new data folder is a fresh install; it is the app's Personal folder.
        /// </summary>
        public Device(string dataFolder, TextWriter output)
        {
            Directory.CreateDirectory(dataFolder);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Path.GetFullPath(dataFolder));
            _output = output;
            Platform.Output += Print;
        }

        static Device()
        {
            DiagnosticListener.AllListeners.Subscribe(new HttpRequestCounter());
        }

        public void Start()
        {
            Platform.Launch(Assembly.Load("Ixrerex.Droid"));
            RunUntilIdle();
        }

        /// <summary>
        /// Runs the main looper until it has been idle for a moment with no request of the app's on the network.
        /// </summary>
        private static void RunUntilIdle()
        {
            var started = Stopwatch.StartNew();
            do
            {
                Looper.MainLooper.RunUntilIdle(IdleMilliseconds);
            }
            while (Volatile.Read(ref _requestsInFlight) > 0 && started.Elapsed < TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// The app's process ends; the Personal folder is the one from before.
        /// </summary>
        public void Dispose()
        {
            Platform.Shutdown();
            Platform.Output -= Print;
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", _previousDataFolder);
        }

        private void Print(string line) => _output.WriteLine(line);

        /// <summary>
        /// Runs one command line; false for quit.
        /// </summary>
        public bool Execute(string line)
        {
            var words = Regex.Matches(line.Trim(), "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? "\"" + m.Groups[1].Value : m.Value).ToList();
            if (words.Count == 0)
            {
                return true;
            }
            var command = words[0];
            var rest = line.Trim().Substring(command.Length).Trim();
            try
            {
                switch (command)
                {
                    case "quit":
                        return false;
                    case "screen":
                        Screen();
                        return true;
                    case "log":
                        foreach (var entry in DeviceState.TakeLog())
                        {
                            Print(entry);
                        }
                        return true;
                    case "wait":
                        Thread.Sleep(int.Parse(words[1]));
                        break;
                    case "network":
                        DeviceState.IsOnline = words[1] == "on";
                        break;
                    case "grant":
                    case "deny":
                        DeviceState.GrantPermissions = command == "grant";
                        break;
                    case "geo":
                        DeviceState.Latitude = double.Parse(words[1], CultureInfo.InvariantCulture);
                        DeviceState.Longitude = double.Parse(words[2], CultureInfo.InvariantCulture);
                        break;
                    case "back":
                        Platform.Back();
                        break;
                    case "background":
                        Platform.GoToBackground();
                        break;
                    case "foreground":
                        Platform.ComeToForeground();
                        break;
                    case "invoke":
                        OnMain(() => Platform.TopActivity.InvokeExport(words[1], words.Count > 2 ? rest.Substring(words[1].Length).Trim() : null));
                        break;
                    case "tap":
                        Tap(words);
                        break;
                    case "type":
                        var field = (TextView)Find(words[1], 1);
                        OnMain(() => field.Text = rest.Substring(words[1].Length).Trim());
                        break;
                    case "check":
                        var button = (CompoundButton)Find(words[1], 1);
                        if (button.Checked != (words[2] == "on"))
                        {
                            OnMain(() => button.PerformClick());
                        }
                        break;
                    case "swipe":
                        var pager = (ViewPager)Find(words[1], 1);
                        OnMain(() => pager.Swipe(words[2] == "left" ? 1 : -1));
                        break;
                    case "scroll":
                        var list = (RecyclerView)Find(words[1], words.Count > 2 ? int.Parse(words[2]) : 1);
                        OnMain(list.ScrollToEnd);
                        break;
                    case "refresh":
                        var refresh = (SwipeRefreshLayout)Find(words[1], words.Count > 2 ? int.Parse(words[2]) : 1);
                        OnMain(refresh.Pull);
                        break;
                    default:
                        Print("unknown command " + command);
                        return true;
                }
            }
            catch (Exception exception) when (exception is DeviceException || exception is InvalidCastException || exception is IndexOutOfRangeException || exception is ArgumentOutOfRangeException || exception is FormatException)
            {
                Print("error: " + exception.Message);
            }
            RunUntilIdle();
            return true;
        }

        private static void OnMain(Action action) => Looper.MainLooper.Run(action);

        private void Tap(IList<string> words)
        {
            var target = words[1];
            if (target.StartsWith("\""))
            {
                var text = target.Substring(1);
                if (Platform.OpenDialog != null)
                {
                    var dialog = Platform.OpenDialog;
                    OnMain(() =>
                    {
                        if (!dialog.Tap(text))
                        {
                            Print("error: no button " + text);
                        }
                    });
                    return;
                }
                var link = Visible().OfType<WebView>().SelectMany(w => w.Links.Select(l => (View: w, l.Text, l.Href))).FirstOrDefault(l => l.Text == text);
                if (link.View != null)
                {
                    OnMain(() => link.View.FollowLink(link.Href));
                    return;
                }
                var view = Visible().OfType<TextView>().FirstOrDefault(v => v.Text == text) ?? throw new DeviceException("no view with text " + text);
                Click(view);
                return;
            }
            Click(Find(target, words.Count > 2 ? int.Parse(words[2]) : 1));
        }

        /// <summary>
        /// A tap goes to the view, or to the nearest parent that takes taps.
        /// </summary>
        private void Click(View view)
        {
            var target = view;
            while (target != null && !target.IsClickable)
            {
                target = target.Parent;
            }
            if (target == null)
            {
                Print("tap: nothing happens");
                return;
            }
            OnMain(() => target.PerformClick());
        }

        /// <summary>
        /// The n-th visible view (from 1) with that id name.
        /// </summary>
        private View Find(string idName, int n)
        {
            var views = Visible().Where(v => Platform.IdName(v.Id) == idName).ToList();
            if (views.Count < n)
            {
                throw new DeviceException($"no view {idName}" + (n > 1 ? " " + n : ""));
            }
            return views[n - 1];
        }

        /// <summary>
        /// The views the reader sees on the top screen: visible ones, and only the current page of a pager.
        /// </summary>
        private static IEnumerable<View> Visible() => Walk(Platform.TopActivity?.ContentView).Select(e => e.View);

        private static IEnumerable<(View View, int Depth)> Walk(View view, int depth = 0)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return (view, depth);
            // Only the pager's current page is walked, although a real ViewPager also keeps the
            // neighbouring pages laid out off screen. As a result, Find, Tap and Screen never
            // reach a page the reader cannot see.
            var children = view is ViewPager pager
                ? new[] { pager.CurrentPageView }.Where(v => v != null)
                : (view as ViewGroup)?.Children ?? Enumerable.Empty<View>();
            var named = Platform.IdName(view.Id) != null || view.ScreenText != null;
            foreach (var child in children)
            {
                foreach (var entry in Walk(child, named ? depth + 1 : depth))
                {
                    yield return entry;
                }
            }
        }

        private void Screen()
        {
            var activity = Platform.TopActivity;
            if (activity == null)
            {
                Print("(no screen)");
                return;
            }
            Print($"== {activity.GetType().Name} ==");
            foreach (var (view, depth) in Walk(activity.ContentView))
            {
                var id = Platform.IdName(view.Id);
                if (id == null && view.ScreenText == null)
                {
                    continue;
                }
                var line = new string(' ', 2 * depth) + (id != null ? "#" + id + " " : "") + view.GetType().Name;
                Print(view.ScreenText != null ? line + " " + view.ScreenText : line);
            }
            if (Platform.OpenDialog != null)
            {
                Print("dialog " + Platform.OpenDialog);
            }
            if (Platform.LastToast != null)
            {
                Print("toast " + Platform.LastToast);
            }
        }

        /// <summary>
        /// Counts the HTTP requests under way, from the events HttpClient reports.
        /// </summary>
        private sealed class HttpRequestCounter : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                {
                    listener.Subscribe(this, (name, request, context) => name == "System.Net.Http.Request" || name == "System.Net.Http.Response");
                }
            }

            public void OnNext(KeyValuePair<string, object> value)
            {
                Interlocked.Add(ref _requestsInFlight, value.Key == "System.Net.Http.Request" ? 1 : -1);
            }

            public void OnCompleted()
            {
            }

            public void OnError(Exception error)
            {
            }
        }

        private sealed class DeviceException : Exception
        {
            public DeviceException(string message) : base(message)
            {
            }
        }
    }
}
