/*
 * Drives the home screen's article feed: it reads the selected places from the interactor and asks
 * it for articles within a time window. It then shows exactly one of the article, no-data,
 * no-connection or error views and reports the count of not-yet-displayed articles to the main
 * presenter. Card callbacks mark stored articles as displayed or read, persist them, and redraw
 * without reloading the collection. `_isScrollingToFirst` links `ScrollToBeginning`, `UpdateView`,
 * `OnArticleSwipe` and the view's animation-end callback. On return from the background after more
 * than `MinBackgroundModeTimeForUpdate` seconds, it runs a forced-update check and a consent check
 * before refreshing.
 */
using Ixrerex.DataSource;
using NordaZa;
using System;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public class PresenterHome : PresenterBase<IInteractorHome, IRoutingHome, IViewHome>, IPresenterHome
    {
        /// <summary>
        /// Compared with the difference of two Unix timestamps in `BackFromBackgroundMode`; the
        /// refresh needs strictly more than this, so 601 seconds away triggers it and 600 does not.
        /// </summary>
        public static int MinBackgroundModeTimeForUpdate = 600; // seconds  = 10 min

        private IPresenterMain          _presenterMain;
        /// <summary>
        /// Last successful response; card callbacks look articles up here by `IndexOf` and mutate
        /// the stored instances in place.
        /// </summary>
        private IList<Article>          _data;
        /// <summary>
        /// True from `ScrollToBeginning` until `OnBackToFirstArticleAnimationEnded`. While set,
        /// `UpdateView` keeps the current article view instead of swapping in the loading view and
        /// doesn't reset the scroll, and swipes are not reported.
        /// </summary>
        private bool                    _isScrollingToFirst;

        // ---------------------------------
        // -------------- IN ---------------
        // ---------------------------------

        public PresenterHome(IInteractorHome interactor, IRoutingHome routing, IViewHome view) : base(interactor, routing, view)
        {
            // Lets the main presenter ask this screen to scroll to its first article when the
            // already active Home tab is tapped again.
            SubscribeOnEventBus();
        }

        public async void UpdateView()
        {
            if (_isScrollingToFirst == false)
            {
                View.ShowArticleView(false);
                View.ShowLoadingView(true);
            }

            string selectedCities = await Interactor.GetSelectedCitiesText();
            string selectedCitiesTerc = await Interactor.GetSelectedTercText();
            string selectedSimc = await Interactor.GetSelectedSimcText();

            View.SetSelectedCityText(selectedCities);

            // The request start comes from `TimestampForRequestArticleData`, and the display
            // cutoff is now minus the article lifetime.
            DataResponse<Article> response = await Interactor.GetArticleDataAsync(selectedCitiesTerc, selectedSimc, TimestampForRequestArticleData(), TimestampForDisplayArticleData());

            // Hidden before the switch, so the loading view is off whichever result view is then
            // chosen.
            View.ShowLoadingView(false);

            switch (response.Status.Code)
            {
                case DataResponseStatusCode.Success:
                    {
                        _data = response.Data;
                        // `true` reloads the whole collection in the view, unlike the card
                        // callbacks, which pass `false`.
                        ShowArticleView(_data, true);
                    }
                    break;

                case DataResponseStatusCode.NoData:
                    {
                        ShowNoDataView();
                    }
                    break;

                case DataResponseStatusCode.NoConnection:
                    {
                        ShowNoConnectionView();
                    }
                    break;

                case DataResponseStatusCode.UnknownError:
                    {
                        ShowErrorView();
                    }
                    break;
            }

            if (_isScrollingToFirst == false)
            {
                View.ScrollArticlesToBeginning(false);
            }

            // Called without awaiting, so cleanup runs after the new data is already shown.
            RemoveOldArticles();
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Home);                         // QuadeTra
        }

        public void OnGoToCitySelectScreenButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button City  -->  [CitySelect]");

            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_TapOnChangeCityButton, Stats.ScreenName_Home);

            // Sent before routing so the main presenter can store its current tab while this
            // screen is still active.
            SendSaveAppStateMessage();

            Routing.GoToCitySelectScreen();
        }

        public void OnArticleSelect(Article article)
        {
            Dictionary<string, string> additionalData = new Dictionary<string, string>();
            additionalData.Add(Stats.IdArticleEventParemeter, article.Id.ToString());

            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_TapOnArticle, Stats.ScreenName_Home, additionalData);

            Interactor.UpdateOpenArticleHistory(article);

            // Other presenters subscribed to this channel receive the article id; this one only
            // publishes it.
            EventBus.Instance.Send<PresenterHome, long>(this, EventChannel.MarkArticleAsOpened, article.Id);

            Routing.OpenArticleInWebView(article);
        }

        public void OnReadButtonClick(Article article)
        {
            Dictionary<string, string> additionalData = new Dictionary<string, string>();
            additionalData.Add(Stats.IdArticleEventParemeter, article.Id.ToString());

            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_TapOnReadButtonArticle, Stats.ScreenName_Home, additionalData);

            Routing.OpenArticleInWebView(article);
        }

        public void OnRefreshButtonClick()
        {
            UpdateView();
        }

        public async void OnArticleCardDisplayed(Article article)
        {
            // Relies on `Article` equality to find the stored instance, which may be a different
            // object from the one the view passed in.
            int articleIndex = _data.IndexOf(article);

            if (articleIndex >= 0)
            {
                Article storedArticle = _data[articleIndex];

                if (!storedArticle.IsMarkedAsDisplayed)
                {
                    storedArticle.IsMarkedAsDisplayed = true;
                    await Interactor.UpdateArticleAsync(storedArticle);

                    // Redraws without reloading, which recomputes the not-displayed count and so
                    // updates the main presenter's new-articles badge.
                    ShowArticleView(_data, false);
                }
            }
        }

        public async void OnArticleCardReaded(Article article)
        {
            int articleIndex = _data.IndexOf(article);

            if (articleIndex >= 0)
            {
                Article storedArticle = _data[articleIndex];

                if (!storedArticle.IsMarkedAsReaded)
                {
                    storedArticle.IsMarkedAsReaded = true;
                    // Same pattern as `OnArticleCardDisplayed`: change the stored instance,
                    // persist it, then redraw without reloading.
                    await Interactor.UpdateArticleAsync(storedArticle);

                    ShowArticleView(_data, false);
                }
            }
        }

        public void OnArticleCardStopped(Article article)
        {
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_FocusOnArticle, Stats.ScreenName_Home);
        }

        public void OnNewestButtonClick()
        {
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_TapOnNewestButton, Stats.ScreenName_Home);

            ScrollToBeginning();
        }

        public void OnScrollArticlesToBeginning()
        {
            // Triggered by the event bus when the main presenter sees the Home tab tapped while
            // Home is already active.
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_NewsTab, Stats.ScreenName_Home); // QuadeTra - kliknace w ikone "najnowsze" gdy jestesmy juz na "Najnowsze"

            ScrollToBeginning();
        }

        public void OnArticleSwipe()
        {
            // Swipe reports are suppressed while the programmatic scroll to the first article is
            // running.
            if (_isScrollingToFirst == false)
            {
                QuadeTra.QuadeTraManager.SendCybetorPageView("swipe Article  -->  [Home]");

                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_SwipeArticles, Stats.ScreenName_Home); // QuadeTra - swipe-owanie kartką artykułu
            }
        }

        public void OnBackToFirstArticleAnimationEnded()
        {
            _isScrollingToFirst = false;
        }

        public void SetUpMainPresenter(IPresenterMain presenter)
        {
            _presenterMain = presenter;
        }

        public void GoToBackgroundMode()
        {
            long nowTimestamp = DateTime.Now.ToUnixTimestamp();
            // Stored so `BackFromBackgroundMode` can measure how long the app stayed in the
            // background.
            Interactor.SaveGoToBackgroundModeTimestamp(nowTimestamp);
        }

        // Wywolujemy ta funkcje po powrocie aplokacji ze stanu tla (w EM jest to wykonywane w funkcji OnResume w klasie MainActivity)
        public async void BackFromBackgroundMode()
        {
            long previousTimestamp = Interactor.GetGoToBackgroundModeTimestamp();
            long nowTimestamp = DateTime.Now.ToUnixTimestamp();

            // Example: saved 1,000,000 and now 1,000,700 gives 700 > 600, so the checks and
            // refresh run.
            if (nowTimestamp - previousTimestamp > MinBackgroundModeTimeForUpdate)
            {
                DataResponse<VersionCheck> versionCheckResponse = await Interactor.GetVersionCheckDataAsync();

                if (versionCheckResponse.Status.Code == DataResponseStatusCode.Success)
                {
                    string currentAppVersionName = View.GetAppVersionName();
                    string currentAppVersionCode = View.GetAppVersionCode();
                    // Only the first entry of the version-check data is used.
                    VersionCheckDetails versionCheckDetails = View.GetVersionCheckDetails(versionCheckResponse.Data[0]);

                    if (versionCheckDetails.ShouldForceAppUpdate(currentAppVersionName, currentAppVersionCode))
                    {
                        Routing.GoToAppUpdateScreen(versionCheckDetails);
                        // Returns before `CheckNotificationAcceptedStatus`, so the notification
                        // status isn't checked when the update screen opens.
                        return;
                    }
                }

                // If the version check failed, the flow continues here as if no update were
                // needed.
                if (Interactor.IsRodoAccepted())
                {
                    UpdateView();
                    // Makes the main presenter switch to the Home tab after the refresh is
                    // started.
                    EventBus.Instance.Send<PresenterHome>(this, EventChannel.GoToHomeScreenAfterBackFromBackgroundMode);
                }
                else
                {
                    Routing.GoToRodoScreen();
                }
            }

            View.CheckNotificationAcceptedStatus();
        }

        public void OnSettingsButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button Settings  -->  [Settings]");

            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Home_TapOnSettingsButton, Stats.ScreenName_Home);

            Routing.GoToSettingsScreen();
        }

        public void ChangeNotificationAcceptedStatus(bool notificationIsActive)
        {
            if (notificationIsActive)
            {
                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_System_NotificationActive, Stats.ScreenName_Home);
            }
            else
            {
                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_System_NotificationInactive, Stats.ScreenName_Home);
            }
        }

        // --------------------------------
        // -------------- OUT -------------
        // --------------------------------

        private void ShowNoConnectionView()
        {
            View.ShowErrorView(false);
            View.ShowArticleView(false);
            View.ShowNoDataView(false);

            View.ShowNoConnectionView(true);
        }

        private void ShowErrorView()
        {
            View.ShowNoConnectionView(false);
            View.ShowArticleView(false);
            View.ShowNoDataView(false);

            View.ShowErrorView(true);
        }

        private void ShowNoDataView()
        {
            View.ShowNoConnectionView(false);
            View.ShowArticleView(false);
            View.ShowErrorView(false);

            View.ShowNoDataView(true);
        }

        private void ShowArticleView(IList<Article> articles, bool reloadCollection)
        {
            View.ShowErrorView(false);
            View.ShowNoConnectionView(false);
            View.ShowNoDataView(false);

            // Counts only articles not yet marked as displayed; this same number feeds the badge
            // and the help-page title.
            int articlesCount = articles.GetNumberOfNotDisplayedArticles();

            _presenterMain?.OnNewArticlesCount(articlesCount);

            string titleForHelpPage = GetTitleForHelpPage(articlesCount);
            View.SetArticleData(articles, articlesCount, titleForHelpPage, reloadCollection);
            View.ShowArticleView(true);
        }

        private string GetTitleForHelpPage(int numberOfNewArticles)
        {
            if (numberOfNewArticles == 0)
            {
                return "Brak nowych artykułów na temat Twojej okolicy";
            }
            else
            {
                string new_pl = "";
                string art_pl = "";

                // Picks the noun and adjective suffixes by the last one and last two digits. 1
                // gives "y" and "". For 12, the last two digits fall in 5–21, giving "ych" and
                // "ów". For 23, the last two digits are outside that range and the last digit is
                // 2–4, giving "e" and "y". For 22 the same rule gives "e" and "y". For 25 the
                // fallback gives "ych" and "ów".
                int numberOfNewArticleModulo = numberOfNewArticles % 10;
                int totalNumberOfNewArticleModulo = numberOfNewArticles % 100;

                if (numberOfNewArticles == 1)
                {
                    new_pl = "y";
                    art_pl = "";
                }
                else if (totalNumberOfNewArticleModulo > 4 && totalNumberOfNewArticleModulo < 22)
                {
                    new_pl = "ych";
                    art_pl = "ów";
                }
                else if (numberOfNewArticleModulo > 1 && numberOfNewArticleModulo <= 4)
                {
                    new_pl = "e";
                    art_pl = "y";
                }
                else
                {
                    new_pl = "ych";
                    art_pl = "ów";
                }

                return $"{numberOfNewArticles} now{new_pl} artykuł{art_pl} na temat Twojej okolicy";
            }
        }

        private string TimestampForRequestArticleData()
        {
            long timestampNow = DateTime.Now.ToUnixTimestamp();
            long timestampLastRequest = Interactor.GetArticleDataTimestamp();
            long timestampDay = Interactor.GetArticlesHomeLivetime();

            // Resumes from the last request while it is still within the lifetime; otherwise
            // starts one lifetime back. Example with a lifetime of 86,400 and now at 1,000,000: a
            // last request at 950,000 gives 950,000, and a last request at 800,000 gives 913,600.
            if (timestampNow - timestampLastRequest < timestampDay)
            {
                return timestampLastRequest.ToDateTime().ToApiFormatString();
            }
            else
            {
                return (timestampNow - timestampDay).ToDateTime().ToApiFormatString();
            }
        }

        private long TimestampForDisplayArticleData()
        {
            long timestampNow = DateTime.Now.ToUnixTimestamp();
            long timestampDay = Interactor.GetArticlesHomeLivetime();

            // The same cutoff is used both to filter the displayed articles and to select the
            // articles `RemoveOldArticles` deletes.
            return timestampNow - timestampDay;
        }

        private async void RemoveOldArticles()
        {
            DataResponse<Article> response = await Interactor.GetArticleDataForCleanupAsync(TimestampForDisplayArticleData());

            if (response.Status.Code == DataResponseStatusCode.Success)
            {
                // Removals are awaited one at a time; nothing happens on a non-success response.
                foreach (Article article in response.Data)
                {
                    await Interactor.RemoveArticleAsync(article);
                }
            }
        }

        private void SendSaveAppStateMessage()
        {
            EventBus.Instance.Send<PresenterHome>(this, EventChannel.SaveAppStateBeforeCitySelect);
        }

        private void ScrollToBeginning()
        {
            _isScrollingToFirst = true;
            // The flag is set before `UpdateView` so that refresh keeps the article view and skips
            // resetting the scroll; the view clears the flag when the animation ends.
            View.ScrollArticlesToBeginning(true);

            UpdateView();
        }

        private void SubscribeOnEventBus()
        {
            EventBus.Instance.Subscribe<PresenterMain>(this, EventChannel.ScrollArticlesToBeginning, sender => OnScrollArticlesToBeginning());
        }
    }
}
