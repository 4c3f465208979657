/*
 * Reports page starts and finishes to PresenterWebView, scrolls each finished page to the top, and
 * routes clicked links by their scheme.
 */
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Webkit;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    class WebViewScreenWebClient : WebViewClient
    {
        private PresenterWebView _presenter;
        private WebView _webView;
        private Context _context;

        public WebViewScreenWebClient(PresenterWebView presenter, WebView webView, Context context)
        {
            _presenter = presenter;
            _webView = webView;
            _context = context;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            // Only the URL string given to the base call and to the presenter carries the added
            // parameter; the page the WebView loads is unchanged. The presenter therefore sees the
            // extended URL on start but the raw URL on finish.
            url = url.AddQueryParameter("aplikacja", "android");
            base.OnPageStarted(view, url, favicon);
            _presenter.OnSiteLoaded(url);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _presenter.OnSiteLoaded(url);
            // Resets to the top after each load, so a new page does not keep the previous scroll
            // offset.
            _webView.ScrollTo(0, 0);
        }

        /// <summary>
        /// tel: opens the dialer, sms: opens a messaging app, and http or https loads in this same
        /// WebView. Because the method always returns true, a link with any other scheme is not
        /// loaded at all.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            base.ShouldOverrideUrlLoading(view, url);
            if (url.StartsWith("tel:"))
            {
                Intent intent = new Intent(Intent.ActionDial, Uri.Parse(url));
                _context.StartActivity(intent);
            }
            else if (url.StartsWith("sms:"))
            {
                Intent intent = new Intent(Intent.ActionSendto, Uri.Parse(url));
                _context.StartActivity(intent);
            }
            else if (url.StartsWith("http:") || url.StartsWith("https:"))
            {
                view.LoadUrl(url);
            }
            return true;
        }
    }
}
