/*
 * Shows one site in an in-app web view and keeps the screen's parts in step with the page.
 * SetSiteUrl must come before UpdateView. UpdateView then either shows the no-connection view, or
 * sets or removes the consent cookies and loads the page. The view reports progress, finished
 * loads and errors back through the On... callbacks, which update the address bar, lock icon,
 * history buttons and error view. Every button or gesture first sends a stats event, and every way
 * of closing ends in Routing.CloseWebView.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Ixrerex.DataSource;
using QuadeTra;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IPresenterWebView" />
    public class PresenterWebView : PresenterBase<IInteractorWebView, IRoutingWebView, IViewWebView>, IPresenterWebView
    {

        private readonly IHelperConnection _helperConnection;
        private readonly IHelperShare _helperShare;
        /// <summary>
        /// Set only by SetSiteUrl and null until then; UpdateView loads whatever is here, and
        /// RodoCookies reads its host.
        /// </summary>
        private string _siteUrl;
        /// <summary>
        /// The last address OnSiteLoaded reported, null until the first page finishes loading;
        /// sharing prefers it to _siteUrl.
        /// </summary>
        private string _shownUrl;

        /// <inheritdoc cref="IPresenterWebView" />
        public PresenterWebView(IInteractorWebView interactor, IRoutingWebView routing, IViewWebView view, IHelperConnection helperConnection = null, IHelperShare helperShare = null)
          : base(interactor, routing, view)
        {
            // Callers may pass their own helpers; a null argument gets the default implementation.
            _helperConnection = helperConnection ?? new HelperConnection();
            _helperShare = helperShare ?? new HelperShare();
        }

        public void SetSiteUrl(string url)
        {
            _siteUrl = url;
        }

        /// <summary>
        /// Sets the consent cookies for the site (or removes them when consent was not given), then loads it;
        /// offline, the no-connection view shows instead.
        /// </summary>
        public void UpdateView()
        {
            // The error view is hidden first, so a retry after OnLoadingError never leaves it over
            // the page or the no-connection view.
            View.ShowErrorView(false);
            if (!_helperConnection.IsConnected())
            {
                View.ShowWebView(false);
                View.ShowNoConnectionView(true);
                return;
            }
            View.ShowNoConnectionView(false);
            // The same list serves both branches, so the cookies removed match by name, path and
            // host the ones set.
            var cookies = RodoCookies();
            if (Interactor.IsRodoAccepted())
            {
                View.SetRodoCookies(cookies);
            }
            else
            {
                View.RemoveRodoCookies(cookies);
            }
            View.ShowWebView(true);
            // Loading comes after the cookie step, so the first request to the site already
            // carries the current consent state.
            View.LoadSiteUrl(_siteUrl);
        }

        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView(Stats.EventName_PageView_WebView);
        }

        public void RefreshWebView()
        {
            // Runs the whole UpdateView again: it re-checks the connection and consent and loads
            // _siteUrl, not the page the reader navigated to.
            UpdateView();
        }

        public void OnNavigationBack()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_OnTapBackButton, Stats.ScreenName_WebView);
            View.GoBackInWebViewHistory();
        }

        public void OnNavigationNext()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_OnTapNextButton, Stats.ScreenName_WebView);
            View.GoNextInWebViewHistory();
        }

        public void OnNavigationExit()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_CloseButton, Stats.ScreenName_WebView);
            Routing.CloseWebView();
        }

        public void OnSwipeExit()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_CloseSwipe, Stats.ScreenName_WebView);
            Routing.CloseWebView();
        }

        public void OnBackgroundClick()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_CloseBackground, Stats.ScreenName_WebView);
            Routing.CloseWebView();
        }

        public void OnNewProgressValue(int progress)
        {
            View.OnProgressChanged(progress);
        }

        /// <summary>
        /// Keeps the page shown, for sharing; shows the address with the lock for https, and enables back and forward as the history allows.
        /// </summary>
        public void OnSiteLoaded(string url)
        {
            _shownUrl = url;
            View.ShowSiteUrl(url);
            View.ShowLockIcon(url != null && url.StartsWith("https://", StringComparison.OrdinalIgnoreCase));
            // Asked after every load, because each navigation changes what the history allows.
            View.ShowPrevButton(View.IsPrevBrowsingHistoryAvailable());
            View.ShowNextButton(View.IsNextBrowsingHistoryAvailable());
        }

        public void OnLoadingError()
        {
            View.ShowWebView(false);
            View.ShowErrorView(true);
        }

        public void OnShareWebViewArticle()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_WebView_OnTapShareButton, Stats.ScreenName_WebView);
            // Opened at page A and then navigated to page B, this shares B; before any load has
            // finished it shares A.
            _helperShare.ShareArticle(_shownUrl ?? _siteUrl);
        }

        /// <summary>
        /// The consent flags the article pages read, for the article's host.
        /// </summary>
        private List<Cookie> RodoCookies()
        {
            var host = Uri.TryCreate(_siteUrl, UriKind.Absolute, out var uri) ? uri.Host : "";
            return new List<Cookie> { new Cookie("pp_an", "1", "/", host), new Cookie("pp_pr", "1", "/", host) };
        }
    }
}
