/*
 * Shows an in-app browser screen that opens a URL passed in the launching intent, inside a
 * drag-to-close container over a dark translucent backdrop. The activity is the view for
 * PresenterWebView. CreateModule wires the presenter to a RoutingWebView, SetupComponents finds
 * the views and configures the WebView and navigation buttons, and SetupLogic hands the intent URL
 * to the presenter. From then on the presenter drives the screen through the IViewWebView methods:
 * loading the URL, toggling the no-connection view, the arrow icons, the lock icon and the title.
 * The web clients report page events back to the presenter, and load progress animates a bar that
 * hides itself at 0 or 100.
 */
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Ixrerex.Logic;
using Ixrerex.DataSource;
using Android.Graphics;
using System.Collections.Generic;
using System.Net;
using Android.App;
using Android.Content.PM;
using Android.Animation;

namespace Ixrerex.Droid
{
    /// <summary>
    /// SingleTask launch mode keeps at most one instance of this activity in its task, so a second
    /// launch reuses the existing instance instead of stacking a new one.
    /// </summary>
    [Activity(Theme = "@style/ThemeWebView", LaunchMode = LaunchMode.SingleTask)]
    public class ActivityWebView : ActivityBase<PresenterWebView>, IViewWebView, Animator.IAnimatorListener
    {
        /// <summary>
        /// Intent extra key under which the caller passes the URL to open; GetIntentArticleUrl
        /// reads it.
        /// </summary>
        public const string WEBVIEW_URL_BUNDLE = "WEBVIEW_URL_BUNDLE";
        private DragToClose _dragToClose;
        private View _headerClose;
        private string _articleUrl;
        private WebView _webView;
        private TextView _webViewTitle;
        private LinearLayout _navigationPrevWrapper;
        private LinearLayout _navigationShareWrapper;
        private ImageView _navigationPrev;
        private LinearLayout _navigationNextWrapper;
        private ImageView _navigationNext;
        private LinearLayout _navigationClose;
        private ImageView _navigationShare;
        private LinearLayout _noConnectionView;
        private TextView _buttonRefreshData;
        private ProgressBar _progress;
        private ImageView _webviewLock;
        /// <summary>
        /// Newest progress value requested; OnAnimationEnd reads it to decide whether the progress
        /// bar stays visible.
        /// </summary>
        private int _lastProgress;
        private CookieManager _cookieManager;

        public override int LayoutId => Resource.Layout.screen_webview;

        /// <summary>
        /// Builds the presenter with a router bound to this activity and with this activity as its
        /// view; the interactor and the last two presenter arguments get null.
        /// </summary>
        protected override PresenterWebView CreateModule()
        {
            var router = new RoutingWebView(this);
            var interactor = new InteractorWebView(null);
            return new PresenterWebView(interactor, router, this, null, null);
        }

        protected override void SetupComponents()
        {
            // The drag container uses a hardware layer and is given the backdrop view and the
            // window, so it can work on both while it is dragged.
            _dragToClose = FindViewById(Resource.Id.webview_element) as DragToClose;
            _dragToClose.SetLayerType(LayerType.Hardware, null);
            FindViewById(Resource.Id.webview_background).SetBackgroundColor(Color.ParseColor("#e6000000"));
            _dragToClose.SetDynamicBackgroundContainer(FindViewById(Resource.Id.webview_background) as ViewGroup, Window);

            var window = Window;
            // SetStatusBarColor only takes effect when the translucent status flag is cleared and
            // the window draws system bar backgrounds, so both flags are set first; the status bar
            // then gets the same color as the backdrop.
            window.ClearFlags(WindowManagerFlags.TranslucentStatus);
            window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            window.SetStatusBarColor(Color.ParseColor("#e6000000"));

            _noConnectionView = FindViewById(Resource.Id.webview_no_connection) as LinearLayout;
            _progress = FindViewById(Resource.Id.webview_progress) as ProgressBar;

            // SetupWebView passes Presenter to the web clients at this point, so the presenter
            // must already exist when the components are set up.
            SetupWebView();
            SetupNavigation();
        }

        /// <summary>
        /// If the intent carries no URL extra, the presenter receives null here; the page view is
        /// reported after the URL is set.
        /// </summary>
        protected override void SetupLogic()
        {
            GetIntentArticleUrl();
            Presenter.SetSiteUrl(_articleUrl);
            Presenter.SendPageViewStats();
        }

        /// <summary>
        /// Back first steps through the WebView's own history, and only closes the drag container
        /// once no earlier page is left.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_webView.CanGoBack())
            {
                _webView.GoBack();
            }
            else
            {
                _dragToClose.CloseDraggableContainer();
            }
        }


        public void ShowWebView(bool visible)
        {
            _webView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowNoConnectionView(bool visible)
        {
            _noConnectionView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowPrevButton(bool enabled)
        {
            _navigationPrev.SetImageResource(enabled ? Resource.Drawable.ic_webview_nav_arrow_left : Resource.Drawable.ic_webview_nav_arrow_left_disabled);
        }

        public void ShowNextButton(bool enabled)
        {
            _navigationNext.SetImageResource(enabled ? Resource.Drawable.ic_webview_nav_arrow_right : Resource.Drawable.ic_webview_nav_arrow_right_disabled);
        }

        /// <summary>
        /// Animates the bar from its current value to the new one instead of jumping; e.g. 40 to
        /// 100 animates and then hides the bar. _lastProgress is updated after the animation
        /// starts, so an earlier animation that ends late decides visibility from the newest value.
        /// </summary>
        public void OnProgressChanged(int progress)
        {
            var animation = ObjectAnimator.OfInt(_progress, "progress", new int[] { _progress.Progress, progress });
            animation.AddListener(this);
            animation.Start();
            _lastProgress = progress;
        }

        public void ShowSiteUrl(string url)
        {
            _webViewTitle.Text = url;
        }

        public void ShowLockIcon(bool visible)
        {
            _webviewLock.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void LoadSiteUrl(string url)
        {
            _webView.LoadUrl(url);
        }

        public bool IsPrevBrowsingHistoryAvailable()
        {
            return _webView.CanGoBack();
        }

        public bool IsNextBrowsingHistoryAvailable()
        {
            return _webView.CanGoForward();
        }

        /// <summary>
        /// Both history moves are guarded, so a tap on an arrow with no history in that direction
        /// does nothing.
        /// </summary>
        public void GoBackInWebViewHistory()
        {
            if (_webView.CanGoBack())
            {
                _webView.GoBack();
            }
        }

        public void GoNextInWebViewHistory()
        {
            if (_webView.CanGoForward())
            {
                _webView.GoForward();
            }
        }

        public void ShowErrorView(bool visible)
        {
        }

        /// <summary>
        /// Each cookie is written to the shared WebView cookie store as a name=value pair under its
        /// domain; only Domain, Name and Value are used. Flush writes the store to persistent
        /// storage, and an empty list only flushes.
        /// </summary>
        public void SetRodoCookies(List<Cookie> cookies)
        {
           foreach (var cookie in cookies)
            {
                _cookieManager.SetCookie(cookie.Domain, cookie.Name + "=" + cookie.Value);
            }
            _cookieManager.Flush();
        }

        /// <summary>
        /// Clears session cookies and then all cookies held by the shared cookie manager.
        /// </summary>
        public void RemoveRodoCookies(List<Cookie> cookies)
        {
            _cookieManager.RemoveSessionCookie();
            _cookieManager.RemoveAllCookie();
        }

        public void OnAnimationCancel(Animator animation)
        {
            
        }

        /// <summary>
        /// Hides the bar when loading sits at 0 or 100 and shows it for anything in between; e.g.
        /// 55 keeps it visible.
        /// </summary>
        public void OnAnimationEnd(Animator animation)
        {
            _progress.Visibility = (_lastProgress == 0 || _lastProgress == 100) ? ViewStates.Gone : ViewStates.Visible;
        }

        public void OnAnimationRepeat(Animator animation)
        {
            
        }

        public void OnAnimationStart(Animator animation)
        {
        }

        /// <summary>
        /// Leaves _articleUrl unchanged when the activity has no intent.
        /// </summary>
        private void GetIntentArticleUrl()
        {
            if (Intent != null)
            {
                _articleUrl = Intent.GetStringExtra(WEBVIEW_URL_BUNDLE);
            }
        }
        
        /// <summary>
        /// Clicks are handled on the wrapper layouts, while the inner image views are kept so
        /// ShowPrevButton and ShowNextButton can swap their drawables.
        /// </summary>
        private void SetupNavigation()
        {
            _navigationShare = FindViewById(Resource.Id.nav_share) as ImageView;
            _navigationShareWrapper = FindViewById(Resource.Id.nav_shareWrapper) as LinearLayout;
            _navigationShareWrapper.Click += delegate { Presenter.OnShareWebViewArticle(); };

            _navigationPrev = FindViewById(Resource.Id.nav_prev) as ImageView;
            _navigationPrevWrapper = FindViewById(Resource.Id.nav_prev_wrapper) as LinearLayout;
            _navigationPrevWrapper.Click += delegate { Presenter.OnNavigationBack(); };

            _navigationNext = FindViewById(Resource.Id.nav_next) as ImageView;
            _navigationNextWrapper = FindViewById(Resource.Id.nav_next_wrapper) as LinearLayout;
            _navigationNextWrapper.Click += delegate { Presenter.OnNavigationNext(); };

            _navigationClose = FindViewById(Resource.Id.nav_close) as LinearLayout;
            // Both close paths notify the presenter before animating the container closed; the
            // header close reports a background click rather than a navigation exit.
            _navigationClose.Click += delegate { Presenter.OnNavigationExit(); _dragToClose.CloseDraggableContainer(); };
            
            _headerClose = FindViewById(Resource.Id.webview_header_close);
            _headerClose.Click += delegate { Presenter.OnBackgroundClick(); _dragToClose.CloseDraggableContainer(); };

            _buttonRefreshData = FindViewById(Resource.Id.webview_buttonRefreshData) as TextView;
            _buttonRefreshData.Click += delegate { Presenter.RefreshWebView(); };
        }

        /// <summary>
        /// The page client gets the presenter, the WebView and this activity, and the chrome client
        /// gets the presenter, so page and progress events reach the presenter.
        /// </summary>
        private void SetupWebView()
        {
            _cookieManager = CookieManager.Instance;

            _webViewTitle = FindViewById(Resource.Id.webview_header_title) as TextView;
            _webviewLock = FindViewById(Resource.Id.webview_header_lock) as ImageView;
            _webView = FindViewById(Resource.Id.webview_webview) as WebView;
            _webView.SetWebViewClient(new WebViewScreenWebClient(Presenter, _webView, this));
            _webView.SetWebChromeClient(new WebViewScreenChromeWebClient(Presenter));

            WebSettings webSettings = _webView.Settings;
            // DOM storage and JavaScript are enabled for the loaded pages, built-in zoom controls
            // are off, and a fixed suffix is appended to the default user agent string.
            webSettings.DomStorageEnabled = true;
            webSettings.JavaScriptEnabled = true;
            webSettings.BuiltInZoomControls = false;
            webSettings.UserAgentString += "#referer:QuasaVik";
            // Third-party cookies are allowed per WebView, which lets content embedded in a page
            // set and read its own cookies.
            _cookieManager.SetAcceptThirdPartyCookies(_webView, true);
        }
    }
}
