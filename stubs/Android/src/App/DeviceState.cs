// Stand-in for the phone's own state, which the Android platform reports to apps: whether it is online, its location,
// how the next permission request is answered, and the device log (logcat). The device host (stubs/Device) sets it.
using System.Collections.Generic;

namespace Android.App
{
    public static class DeviceState
    {
        private static readonly List<string> _log = new List<string>();

        public static bool IsOnline { get; set; } = true;

        public static double? Latitude { get; set; }

        public static double? Longitude { get; set; }

        public static bool GrantPermissions { get; set; }

        public static void Log(string line)
        {
            lock (_log)
            {
                _log.Add(line);
            }
        }

        /// <summary>
        /// An intent the app sent to another app (browser, mail, dialer, share, store), e.g. "VIEW https://...".
        /// </summary>
        public static void SendOutgoingIntent(string intent)
        {
            Log("intent " + intent);
            Platform.Print("intent " + intent);
        }

        /// <summary>
        /// The lines written since the last call.
        /// </summary>
        public static IList<string> TakeLog()
        {
            lock (_log)
            {
                var lines = _log.ToArray();
                _log.Clear();
                return lines;
            }
        }
    }
}
