// Stand-in for Microsoft.AppCenter (Analytics, Crashes): events and error reports are written to the device log.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Events are logged here even if AppCenter.Start was never called, whereas the real SDK
    /// ignores calls until it has been started.
    /// </summary>
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            DeviceState.Log($"AppCenter.Analytics {name} {Format(properties)}".TrimEnd());

        internal static string Format(IDictionary<string, string> properties) =>
            properties == null ? "" : string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) =>
            DeviceState.Log($"AppCenter.Crashes {exception.GetType().Name}: {exception.Message} {Analytics.Analytics.Format(properties)}".TrimEnd());
    }
}
