/*
 * Shares an article URL through the Share plugin, and does nothing on platforms where the plugin
 * is unsupported.
 */
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace Ixrerex.Logic
{
    public class HelperShare : IHelperShare
    {
        public void ShareArticle(string articleUrl)
        {
            if (!CrossShare.IsSupported)
                return;

            CrossShare.Current.Share(new ShareMessage { Url = articleUrl });
        }
    }
}
