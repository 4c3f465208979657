// Stand-in for Android.OS: the build of the phone, bundles, binders and the vibrator (written to the device log).
using System.Collections.Generic;
using Android.App;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        N = 24,
        P = 28
    }

    public static class Build
    {
        public static string Manufacturer => "Stand-in";

        public static string Model => "Device";

        public static class VERSION
        {
            /// <summary>
            /// Always P and release 9 on any device, where Android reports the phone's own values.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;

            public static string Release => "9";
        }

        public static class VERSION_CODES
        {
            public const BuildVersionCodes N = BuildVersionCodes.N;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public ICollection<string> KeySet() => _values.Keys;

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value : null;
    }

    public interface IBinder : Runtime.IJavaObject
    {
    }

    public class Vibrator : Java.Lang.Object
    {
        public bool HasVibrator => true;

        public virtual void Vibrate(long milliseconds) => DeviceState.Log($"vibrate {milliseconds} ms");
    }
}
