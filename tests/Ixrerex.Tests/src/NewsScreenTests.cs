/*
 * Drives the main tabs, home cards, browse list, article view, update screen, return from the
 * background and the backdoor on a Phone. Phone.ToMain reaches the main screen with the given
 * towns ticked. Screen and the screen command return a dump of views by id, type and text, while
 * Run also returns the intents and activity starts that its commands caused. TestSetup.WithApiData
 * rewrites one API data file with a function of its current text for the length of an action,
 * which lets a test add an article or raise the version. Settings.Instance is shared with the app,
 * so tests change consent and the background timestamp directly between commands.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Ixrerex.DataSource;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The main tabs, the home cards, browse, the article view, the app update, the return from the background and the
    /// UI-test backdoor, as a person uses them on the device.
    /// </summary>
    public class NewsScreenTests
    {
        [Fact]
        public void MainSwitchesTabsScrollsHomeBackAndKeepsTheTabAcrossCitySelect()
        {
            using (var phone = new Phone())
            {
                // Opens the main screen with the first town ticked.
                phone.ToMain(1);
                // The new-articles count is matched as any number because it depends on the data
                // the API serves.
                Assert.Matches("#main_new_articles_count TextView \"\\d+\"", phone.Screen());
                Assert.Contains("#textTopBarTitle TextView \"Przeglądaj 💡\"", phone.Run("tap navigation_browse", "screen"));
                Assert.Contains("#TextViewTitle TextView \"Najnowsze 🔥\"", phone.Run("tap navigation_home", "screen"));
                // Two swipes move away from the lead card, which holds the settings button, and
                // tapping home brings it back.
                Assert.DoesNotContain("imageSettingsSetup", phone.Run("swipe ViewPager left", "swipe ViewPager left", "screen"));
                Assert.Contains("imageSettingsSetup", phone.Run("tap navigation_home", "screen"));

                phone.Run("tap navigation_browse", "tap buttonCitySelect");
                // After city select is submitted from browse, the browse tab's top bar shows
                // again.
                Assert.Contains("#textTopBarTitle", phone.Run("tap activity_city_select_button_submit", "screen"));
            }
        }

        [Fact]
        public void HomeShowsTheTownsCardsMarksThemReadOpensThemAndCopesOffline()
        {
            using (var phone = new Phone())
            {
                phone.ToMain(1);
                var lead = phone.Screen();
                Assert.Contains("#TextSelectedCity TextView \"Gdańsk\"", lead);
                // Reads the article count from the lead card's title, for example 7 from a title
                // that starts with 7 now, to compare it with the store below.
                var count = int.Parse(Regex.Match(lead, "#textTitle TextView \"(\\d+) now").Groups[1].Value);

                var card = phone.Run("swipe ViewPager left", "screen");
                Assert.Matches("#articleImage ImageView https://static.example/img/\\d+.jpg", card);
                Assert.Contains("w artykule z miejscowości Gdańsk.", card);
                // Swiping past the first card is what marks it displayed and read, so the store is
                // read only after this swipe.
                phone.Run("swipe ViewPager left");
                // Home articles for terc 2261011 with a cut-off of 0, in the order the store
                // returns them.
                var stored = DIProvider.ModuleArticle.ProvideLocalRepository().QueryAsync(DIProvider.ModuleArticle.ProvideLocalSpecification(),
                    new ArticleHomeRequestParamsBundle("2261011", "", "", 0)).Result.Data;
                // The store must hold exactly as many articles as the lead card counted.
                Assert.Equal(count, stored.Count);
                Assert.True(stored[0].IsMarkedAsDisplayed && stored[0].IsMarkedAsReaded);

                Assert.Contains("start ActivityWebView", phone.Run("tap textTitle"));
                phone.Run("tap nav_close");
                // Puts a new article with age 0 in front of the JSON array by dropping the array's
                // opening bracket from the current text, so the new article is listed first.
                TestSetup.WithApiData("articles.json", current => "[{\"id\":1100,\"age\":0,\"title\":\"Gdańsk: Nowa linia tramwajowa\",\"shortTitle\":\"Nowa linia tramwajowa\",\"url\":\"/artykul/1100\","
                    + "\"city\":[\"Gdańsk\"],\"terc\":[\"2261011\"],\"simc\":[],\"categories\":[\"Wiadomości\"],\"sourceId\":\"2001\"}," + current.TrimStart().Substring(1), () =>
                {
                    // Tapping the header reloads home and returns to the lead card.
                    Assert.Contains("imageSettingsSetup", phone.Run("tap TextViewTitle", "screen"));
                    // Being listed first, the added article is on the first card after the lead.
                    Assert.Contains("#textTitle TextView \"Nowa linia tramwajowa\"", phone.Run("swipe ViewPager left", "screen"));
                    // The opened article's address carries a query string after the article path.
                    Assert.Contains("/artykul/1100?", phone.Run("tap textTitle", "screen"));
                    phone.Run("tap nav_close");
                });

                // Reloading offline shows the no-connection wrapper; after the network returns,
                // refresh shows the articles again, and the go-to-city button opens city select.
                Assert.Contains("#WrapperNoConnectionView", phone.Run("network off", "tap TextViewTitle", "screen"));
                Assert.Contains("#WrapperArticles", phone.Run("network on", "tap ButtonRefresh", "screen"));
                Assert.Contains("start ActivityCitySelect", phone.Run("tap ButtonGoToSelectCity"));
            }
        }

        [Fact]
        public void BrowseListsCategoriesPagesRefreshesAndMarksOpenedArticles()
        {
            using (var phone = new Phone())
            {
                // Three towns are ticked so that browse has more than one page.
                phone.ToMain(1, 2, 3);
                var browse = phone.Run("tap navigation_browse", "screen");
                // The categories must appear in this order, each read from the title next to its
                // wrapper.
                Assert.Equal(new[] { "Wiadomości", "Sport", "Kultura", "Biznes", "Motoryzacja", "Praca", "Nieruchomości" },
                    Regex.Matches(browse, "#category_select_cell_wrapper LinearLayout\\s+#browse_list_cell_title TextView \"(.*)\"").Select(m => m.Groups[1].Value));
                // Rows counts date views: 20 on the first page, more after scrolling, and back to
                // 20 after a pull-to-refresh and after tapping the top bar title.
                Assert.Equal(20, Rows(browse));
                Assert.True(Rows(phone.Run("scroll recyclerArticle 2", "screen")) > 20);
                Assert.Equal(20, Rows(phone.Run("refresh swipeRefresh", "screen")));
                Assert.Equal(20, Rows(phone.Run("scroll recyclerArticle 2", "tap textTopBarTitle", "screen")));

                Assert.DoesNotContain("#browse_list_cell_read_marker", browse);
                // Opening the eighth article adds a read marker, which shows after returning from
                // it.
                Assert.Contains("start ActivityWebView", phone.Run("tap browse_list_cell_title 8"));
                Assert.Contains("#browse_list_cell_read_marker", phone.Run("back", "screen"));

                var sport = phone.Run("tap \"Sport\"", "screen");
                // Sport has fewer rows than a full page, between 1 and 19.
                Assert.InRange(Rows(sport), 1, 19);
                Assert.Contains("\"Lokalny klub awansował do wyższej ligi\"", sport);
                var culture = phone.Run("swipe viewpagerBrowse left", "screen");
                Assert.Contains("\"Teatr wystawi nową premierę\"", culture);
                // Swiping to the next category replaces the list, so the sport article is gone.
                Assert.DoesNotContain("\"Lokalny klub awansował do wyższej ligi\"", culture);
                Assert.Contains("#noDataView", phone.Run("tap \"Nieruchomości\"", "screen"));
                Assert.Contains("start ActivityCitySelect", phone.Run("tap buttonCitySelect", "log"));
                var restored = phone.Run("tap activity_city_select_button_submit", "screen", "log");
                // After returning from city select the same empty category is still shown, and no
                // swipe-to-category event is logged.
                Assert.Contains("#noDataView", restored);
                Assert.DoesNotContain("przegladaj_swipe_do_kategorii", restored);
            }
        }

        /// <summary>
        /// Each row has one date view, so their count is the number of rows shown.
        /// </summary>
        private static int Rows(string screen) => Regex.Matches(screen, "#browse_list_cell_date").Count;

        [Fact]
        public void ArticleViewLoadsWithConsentCookiesNavigatesSharesDialsAndCloses()
        {
            using (var phone = new Phone())
            {
                phone.ToMain(1);
                var article = phone.Run("swipe ViewPager left", "tap textTitle", "screen");
                // The article loads from the local test API with the android app parameter and
                // with both consent cookies set to 1.
                Assert.Matches("#webview_webview WebView http://127.0.0.1:\\d+/artykul/\\d+\\?aplikacja=android \\[cookies pp_an=1; pp_pr=1\\]", article);
                // On the first article the previous arrow is disabled.
                Assert.Contains("#nav_prev ImageView ic_webview_nav_arrow_left_disabled", article);

                var next = phone.Run("tap \"Następny artykuł\"", "screen");
                // The trailing newline keeps the check from matching the longer name of the
                // disabled icon.
                Assert.Contains("#nav_prev ImageView ic_webview_nav_arrow_left\n", next);
                // The shared text must be exactly the address the web view shows.
                Assert.Contains("intent SEND " + Regex.Match(next, "#webview_webview WebView (\\S+)").Groups[1].Value + "\n", phone.Run("tap nav_shareWrapper"));
                Assert.Contains("#nav_next ImageView ic_webview_nav_arrow_right\n", phone.Run("tap nav_prev_wrapper", "screen"));

                Assert.Contains("intent DIAL tel:+48583000000", phone.Run("tap \"Zadzwoń do redakcji\""));
                Assert.Contains("intent SENDTO sms:+48600000000", phone.Run("tap \"Wyślij SMS do redakcji\""));
                Assert.Contains("finish ActivityWebView", phone.Run("tap nav_close"));

                // With consent withdrawn, the dump after the reload shows the address followed by
                // links and no cookies.
                Settings.Instance.SetRodoAccepted(false);
                var offline = phone.Run("network off", "tap textTitle", "screen");
                Assert.Contains("#webview_no_connection", offline);
                // The lock header is absent in the offline view.
                Assert.DoesNotContain("#webview_header_lock", offline);
                var online = phone.Run("network on", "tap webview_buttonRefreshData", "screen");
                Assert.Matches("WebView http://127.0.0.1:\\d+/artykul/\\d+\\?aplikacja=android links", online);
                // Two back presses close the web view.
                Assert.Contains("finish ActivityWebView", phone.Run("back", "back"));
            }
        }

        /// <summary>
        /// Raises versionCode from 1 to 2 in the version file's text; the replacement depends on
        /// the exact spacing in that file.
        /// </summary>
        private static string NewerVersion(string version) => version.Replace("\"versionCode\": \"1\"", "\"versionCode\": \"2\"");

        [Fact]
        public void ANewerVersionOnTheBackEndForcesTheUpdateScreen()
        {
            TestSetup.WithApiData("version.json", NewerVersion, () =>
            {
                using (var phone = new Phone())
                {
                    var update = phone.Screen();
                    // The update screen is the first screen shown, before consent.
                    Assert.StartsWith("== ActivityAppUpdate ==", update);
                    Assert.Contains("#app_update_title TextView \"Wymagana aktualizacja aplikacji Ixrerex\"", update);
                    Assert.Contains("#app_update_button Button \"AKTUALIZUJ\"", update);
                    Assert.Contains("intent VIEW market://details?id=pl.nordaza.ixrerex.wiadomosci", phone.Run("tap app_update_button"));
                }
            });
        }

        [Fact]
        public void AfterALongAbsenceTheNewsReloadOrWithoutConsentTheConsentSheetOrForANewerVersionTheUpdateShows()
        {
            using (var phone = new Phone())
            {
                phone.ToMain(1, 2, 3);
                // Leaves the app on browse with two pages loaded and the home tab on its second
                // card, then sends it to the background.
                phone.Run("swipe ViewPager left", "tap navigation_browse", "scroll recyclerArticle 2", "background");
                // Moving the background timestamp an hour back makes the return count as a long
                // absence.
                Settings.Instance.SetGoToBackgroundModeTimestamp(DateTime.Now.ToUnixTimestamp() - 3600);
                // After such an absence the app returns to the lead home card, and browse is reset
                // to one page.
                Assert.Contains("imageSettingsSetup", phone.Run("foreground", "screen"));
                Assert.Equal(20, Rows(phone.Run("tap navigation_browse", "screen")));

                phone.Run("background");
                Settings.Instance.SetRodoAccepted(false);
                Settings.Instance.SetGoToBackgroundModeTimestamp(DateTime.Now.ToUnixTimestamp() - 3600);
                // Without consent, the same return opens the consent screen.
                Assert.Contains("start ActivityRodo", phone.Run("foreground"));
            }
            using (var phone = new Phone())
            {
                phone.ToMain(1);
                phone.Run("background");
                Settings.Instance.SetGoToBackgroundModeTimestamp(DateTime.Now.ToUnixTimestamp() - 3600);
                // With a newer version on the API at the moment of return, the update screen
                // opens.
                TestSetup.WithApiData("version.json", NewerVersion, () => Assert.Contains("start ActivityAppUpdate", phone.Run("foreground")));
            }
        }

        [Fact]
        public void TheBackdoorPutsTheSampleSourcesInPlaceForTheScreensThatFollow()
        {
            using (var phone = new Phone())
            {
                // The backdoor parameter is set through the app before consent is accepted.
                phone.Run("invoke SetBackdoorParam PrepareSplashToShowMainScreen", "tap go_to_application_button", "tap activity_city_select_button_add");
                // A search for ma lists Malbork under the towns group, taken from the sample data.
                Assert.Matches("\"Miejscowości\"[\\s\\S]*\"Malbork\"", phone.Run("type editTextSearchCity ma", "screen"));
                // Goes back to city select, ticks the first town and switches home and browse to
                // sample data before submitting.
                phone.Run("back", "tap layout_city_select_cell_checkbox 1", "invoke SetBackdoorParam PrepareSampleHomeArticlesData", "invoke SetBackdoorParam PrepareSampleBrowseData");
                var card = phone.Run("tap activity_city_select_button_submit", "swipe ViewPager left", "screen");
                Assert.Contains("#textTitle TextView \"Tytuł artykułu.\"", card);
                // The sample article's age is shown in hours with at least three digits.
                Assert.Matches("#textTime TextView \"Dodano \\d{3,} godz. temu\"", card);
                Assert.Contains("#browse_list_cell_title TextView \"Tytuł artykułu.\"", phone.Run("tap navigation_browse", "screen"));
            }
        }
    }
}
