/*
 * Opens every link from the WebView in an external app through an ACTION_VIEW intent instead of
 * navigating inside the view.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;

namespace Ixrerex.Droid
{
    public class RodoScreenWebClient : WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            view.Context.StartActivity(intent);
            // Returning true tells the WebView not to load the URL itself. The second overload
            // covers the newer, request-based callback.
            return true;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            Intent intent = new Intent(Intent.ActionView, request.Url);
            view.Context.StartActivity(intent);
            return true;
        }
    }
}
