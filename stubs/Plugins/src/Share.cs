// Stand-in for Plugin.Share: sharing and opening the browser become outgoing intents on the device.
using System.Threading.Tasks;
using Android.App;

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Url { get; set; }
    }

    public class BrowserOptions
    {
    }
}

namespace Plugin.Share
{
    using Plugin.Share.Abstractions;

    public static class CrossShare
    {
        public static bool IsSupported => true;

        public static ShareImplementation Current { get; } = new ShareImplementation();
    }

    public class ShareImplementation
    {
        public Task<bool> Share(ShareMessage message)
        {
            DeviceState.SendOutgoingIntent($"SEND {message.Url}");
            return Task.FromResult(true);
        }

        /// <summary>
        /// The options are ignored here, whereas Plugin.Share uses them to style the browser it
        /// opens.
        /// </summary>
        public Task<bool> OpenBrowser(string url, BrowserOptions options = null)
        {
            DeviceState.SendOutgoingIntent($"VIEW {url}");
            return Task.FromResult(true);
        }
    }
}
