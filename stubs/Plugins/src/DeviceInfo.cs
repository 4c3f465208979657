// Stand-in for Plugin.DeviceInfo: a stable app id, made once and kept in the app's Personal folder.
using System;
using System.IO;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        /// <summary>
        /// This is fixed at true here, whereas the plugin reports false where it has no
        /// implementation for the platform.
        /// </summary>
        public static bool IsSupported => true;

        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation
    {
        public string GenerateAppId()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "app_id");
            lock (this)
            {
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(path);
            }
        }
    }
}
