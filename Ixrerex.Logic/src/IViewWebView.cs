/*
 * Declares the web view: visibility and button toggles, progress and URL display, URL loading,
 * history availability checks with back and next moves, and setting and removing Rodo cookies.
 */
using System.Collections.Generic;
using System.Net;

namespace Ixrerex.Logic
{
    public interface IViewWebView : IViewBase
    {
        void ShowWebView(bool visible);
        void ShowNoConnectionView(bool visible);
        void ShowErrorView(bool visible);
        void ShowPrevButton(bool enabled);
        void ShowNextButton(bool enabled);
        void OnProgressChanged(int progress);
        void ShowSiteUrl(string url);
        void ShowLockIcon(bool visible);
        void LoadSiteUrl(string url);
        /// <summary>
        /// Both availability checks return a bool and take no arguments.
        /// </summary>
        bool IsPrevBrowsingHistoryAvailable();
        bool IsNextBrowsingHistoryAvailable();
        void GoBackInWebViewHistory();
        void GoNextInWebViewHistory();
        /// <summary>
        /// Both cookie methods take a List of System.Net.Cookie, which is what the two using
        /// directives supply.
        /// </summary>
        void SetRodoCookies(List<Cookie> cookies);
        void RemoveRodoCookies(List<Cookie> cookies);
    }
}
