/*
 * Forwards the WebView's loading progress, from 0 to 100, to PresenterWebView after the base
 * handler runs.
 */
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    class WebViewScreenChromeWebClient : WebChromeClient
    {
        PresenterWebView _presenter;

        public WebViewScreenChromeWebClient(PresenterWebView presenter)
        {
            _presenter = presenter;
        }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            base.OnProgressChanged(view, newProgress);
            _presenter.OnNewProgressValue(newProgress);
        }
    }
}
