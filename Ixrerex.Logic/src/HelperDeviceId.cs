/*
 * Supplies a device identifier: the DeviceInfo plugin's app id where the plugin is supported,
 * otherwise a random 32-character string of letters and digits. The random fallback is generated
 * anew on every call, so it differs between calls. The interface method delegates to the static
 * one.
 */
using System;
using System.Linq;
using Plugin.DeviceInfo;

namespace Ixrerex.Logic
{
    public class HelperDeviceId : IHelperDeviceId
    {
        public static string GetDeviceId()
        {
            if (CrossDeviceInfo.IsSupported)
            {
                return CrossDeviceInfo.Current.GenerateAppId();
            }

            return GenerateRandomIdString();
        }

        string IHelperDeviceId.GetDeviceId()
        {
            return GetDeviceId();
        }

        private static string GenerateRandomIdString(int length = 32)
        {
            var random = new Random();
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789" + "abcdefghijklmnopqrstuvwxyz";
            return new string(Enumerable.Repeat(chars, length)
                .Select(s => s[random.Next(s.Length)]).ToArray());
        }
    }
}
