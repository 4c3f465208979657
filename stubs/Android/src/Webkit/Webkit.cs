// Stand-in for Android.Webkit: a WebView that renders nothing. It keeps its URL, history and HTML (given, or fetched
// for an http(s) page on this machine while the device is online, with the cookies of CookieManager; another host
// answers as unreachable), calls its clients as a page loads (started, progress 100, finished), and follows a link
// the reader taps in the HTML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool BuiltInZoomControls { get; set; }

        public bool DomStorageEnabled { get; set; }

        public bool JavaScriptEnabled { get; set; }

        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 9; Device) AppleWebKit/537.36 (KHTML, like Gecko) Mobile Safari/537.36";
    }

    public interface IWebResourceRequest : Runtime.IJavaObject
    {
        Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request.Url.ToString());

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress)
        {
        }
    }

    public class WebView : ViewGroup
    {
        private readonly List<string> _history = new List<string>();
        private int _index = -1;
        private WebViewClient _client = new WebViewClient();
        private WebChromeClient _chromeClient = new WebChromeClient();

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual WebSettings Settings { get; } = new WebSettings();

        public string Url => _index >= 0 ? _history[_index] : null;

        /// <summary>
        /// The HTML given with LoadDataWithBaseURL, or fetched for the page shown.
        /// </summary>
        public string Html { get; private set; }

        public virtual void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();

        public virtual void SetWebChromeClient(WebChromeClient client) => _chromeClient = client ?? new WebChromeClient();

        public virtual void LoadUrl(string url)
        {
            _history.RemoveRange(_index + 1, _history.Count - _index - 1);
            _history.Add(url);
            _index++;
            Html = null;
            Load(url);
        }

        private void Reload()
        {
            Html = null;
            Load(Url);
        }

        /// <summary>
        /// historyUrl is ignored and the history is left as it was, whereas Android records the
        /// loaded data in the back/forward list under historyUrl.
        /// </summary>
        public virtual void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Html = data;
            Load(baseUrl ?? "about:blank");
        }

        public virtual bool CanGoBack() => _index > 0;

        public virtual bool CanGoForward() => _index < _history.Count - 1;

        public virtual void GoBack()
        {
            if (CanGoBack())
            {
                _index--;
                Reload();
            }
        }

        public virtual void GoForward()
        {
            if (CanGoForward())
            {
                _index++;
                Reload();
            }
        }

        /// <summary>
        /// The links of the loaded HTML, by their text.
        /// </summary>
        public IEnumerable<(string Text, string Href)> Links => Html == null
            ? Enumerable.Empty<(string, string)>()
            : Regex.Matches(Html, "<a[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline)
                .Select(m => (WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", "")).Trim(), m.Groups[1].Value));

        /// <summary>
        /// The reader taps a link: the client may take it over, else the view loads it.
        /// </summary>
        public void FollowLink(string href)
        {
            if (Url != null && Uri.TryCreate(new Uri(Url), href, out var absolute) && !href.Contains(":"))
            {
                href = absolute.ToString();
            }
            if (!_client.ShouldOverrideUrlLoading(this, new ResourceRequest(Net.Uri.Parse(href))))
            {
                LoadUrl(href);
            }
        }

        private void Load(string url)
        {
            Looper.MainLooper.Post(() => _client.OnPageStarted(this, url, null));
            if (Html != null || !url.StartsWith("http") || !App.DeviceState.IsOnline || !new Uri(url).IsLoopback)
            {
                Looper.MainLooper.Post(() => Finished(url));
                return;
            }
            var cookies = CookieManager.Instance.GetCookie(url);
            Task.Run(async () =>
            {
                string html = null;
                try
                {
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                    using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                    {
                        if (cookies != null)
                        {
                            request.Headers.Add("Cookie", cookies);
                        }
                        var response = await client.SendAsync(request);
                        html = response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : null;
                    }
                }
                catch (Exception)
                {
                }
                Looper.MainLooper.Post(() =>
                {
                    if (Url == url)
                    {
                        Html = html;
                    }
                    Finished(url);
                });
            });
        }

        private void Finished(string url)
        {
            _chromeClient.OnProgressChanged(this, 100);
            _client.OnPageFinished(this, url);
        }

        public override string ScreenText
        {
            get
            {
                var cookies = Url == null ? null : CookieManager.Instance.GetCookie(Url);
                var links = Links.Any() ? " links: " + string.Join(" | ", Links.Select(l => l.Text)) : "";
                return (Url ?? "html") + (cookies != null ? $" [cookies {cookies}]" : "") + links;
            }
        }

        private sealed class ResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public ResourceRequest(Net.Uri url)
            {
                Url = url;
            }

            public Net.Uri Url { get; }
        }
    }

    public class CookieManager : Java.Lang.Object
    {
        private readonly Dictionary<string, Dictionary<string, string>> _cookies = new Dictionary<string, Dictionary<string, string>>();

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetAcceptThirdPartyCookies(WebView webview, bool accept)
        {
        }

        /// <summary>
        /// value is "name=value".
        /// </summary>
        public void SetCookie(string url, string value)
        {
            // Cookies are kept per host with only a name and value; Android also keys them by
            // domain and path and honours attributes such as Expires, which are dropped after the
            // first ';' here.
            var host = url.Contains("://") ? new Uri(url).Host : url;
            if (!_cookies.TryGetValue(host, out var cookies))
            {
                _cookies[host] = cookies = new Dictionary<string, string>();
            }
            var parts = value.Split(new[] { '=' }, 2);
            cookies[parts[0].Trim()] = parts.Length > 1 ? parts[1].Split(';')[0] : "";
        }

        /// <summary>
        /// "name=value; name2=value2" for the URL's host; null when there are none.
        /// </summary>
        public string GetCookie(string url)
        {
            var host = url.Contains("://") ? new Uri(url).Host : url;
            return _cookies.TryGetValue(host, out var cookies) && cookies.Count > 0
                ? string.Join("; ", cookies.Select(c => $"{c.Key}={c.Value}"))
                : null;
        }

        /// <summary>
        /// Clears every cookie, whereas Android removes only session cookies, those without an
        /// expiry.
        /// </summary>
        public void RemoveSessionCookie() => _cookies.Clear();

        public void RemoveAllCookie() => _cookies.Clear();

        public void Flush()
        {
        }
    }
}
