/*
 * Drives the app on a Phone through the consent sheet, consent details, city select, city search
 * and settings, checking the screen dumps, activity starts and finishes, and intents that Run
 * prints. Consent is also checked where it arrives: ConsentsSent downloads rodo.js from the test
 * API and counts the entries that carry a given identifier. The device id used there is read from
 * the app_id file in the Phone's data folder. Settings.Instance is shared with the app, so its
 * consent flags can be asserted directly after a tap.
 */
using System.Net.Http;
using System.Text.RegularExpressions;
using Ixrerex.DataSource;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// Consent, consent details, city select, city search and settings, as a person uses them on the device.
    /// </summary>
    public class ConsentAndTownScreenTests
    {
        /// <summary>
        /// Blocks on the download with Result and counts the exact JSON fragment holding the
        /// identifier; two stored entries for the same id would give 2.
        /// </summary>
        private static int ConsentsSent(string identifier) =>
            Regex.Matches(new HttpClient().GetStringAsync(TestSetup.ApiUrl + "/rodo.js").Result, "\"identifier\":\"" + identifier + "\"").Count;

        [Fact]
        public void ConsentSheetOpensItsLinksAndAcceptsOnceOnTheWayToCitySelect()
        {
            using (var phone = new Phone())
            {
                // Each link tap is expected to produce a VIEW intent rather than change screens,
                // so the app stays on the sheet for the next tap.
                Assert.Contains("intent VIEW http://regulations.example/", phone.Run("tap rodo_button_regulations"));
                // A quoted argument taps a view by its visible text instead of by its id.
                Assert.Contains("intent VIEW https://privacy.example", phone.Run("tap \"polityce prywatności\""));

                var output = phone.Run("tap go_to_application_button", "screen");

                Assert.Contains("start ActivityCitySelect", output);
                Assert.True(Settings.Instance.IsRodoAccepted());
                var deviceId = System.IO.File.ReadAllText(System.IO.Path.Combine(phone.DataFolder, "app_id"));
                // Exactly one consent entry for this device must reach the API, so accepting on
                // the way to city select must not send it twice.
                Assert.Equal(1, ConsentsSent(deviceId));
            }
        }

        [Fact]
        public void ConsentDetailsStoreTheChoiceSendConsentAndMailTheInspector()
        {
            using (var phone = new Phone())
            {
                // The details screen opens with the agreement switch on.
                Assert.Contains("#user_agreement Switch [x]", phone.Run("tap rodo_button_advanced", "screen"));
                phone.Run("check user_agreement off");
                // Switching the agreement off clears the auto-accept flag; switching it back on
                // marks consent as accepted and sends pp_an and pp_pr as true together with the
                // device id.
                Assert.False(Settings.Instance.IsRodoAutoAccept());
                phone.Run("check user_agreement on");
                Assert.True(Settings.Instance.IsRodoAccepted());
                var deviceId = System.IO.File.ReadAllText(System.IO.Path.Combine(phone.DataFolder, "app_id"));
                Assert.Contains("{\"pp_an\":true,\"pp_pr\":true,\"identifier\":\"" + deviceId + "\"", new HttpClient().GetStringAsync(TestSetup.ApiUrl + "/rodo.js").Result);

                Assert.Contains("intent SENDTO mailto: email=iod@publisher.example", phone.Run("tap inspector_name"));
                Assert.Contains("finish ActivityRodoAdvanced", phone.Run("back"));
            }
        }

        [Fact]
        public void CitySelectListsThePapersTownsWarnsWithoutOneAndSubmits()
        {
            using (var phone = new Phone())
            {
                var screen = phone.Run("tap go_to_application_button", "screen");
                Assert.Contains("#layout_city_select_sortby_header_text TextView \"Gazeta Regionalna\"", screen);
                Assert.Contains("#layout_city_simple_cell_title TextView \"Wejherowo\"", screen);
                // The submit button is absent while no town is selected.
                Assert.DoesNotContain("#activity_city_select_button_submit", screen);

                // Going back with nothing selected raises a warning dialog instead of leaving the
                // screen, and the OK tap dismisses it.
                Assert.Contains("dialog \"Uwaga!\" \"Nie wybrałeś żadnej miejscowości.\" [OK]", phone.Run("back"));
                phone.Run("tap \"OK\"");

                // The trailing number picks one of several views sharing an id; tapping the second
                // town's title ticks its checkbox.
                Assert.Contains("#layout_city_select_cell_checkbox CheckBox [x]", phone.Run("tap layout_city_simple_cell_title 2", "screen"));
                // After the select-all button, no checkbox may remain unticked.
                Assert.DoesNotContain("CheckBox [ ]", phone.Run("tap layout_city_select_button_all_cities", "screen"));
                Assert.Contains("start ActivityMain", phone.Run("tap activity_city_select_button_submit"));
            }
        }

        [Fact]
        public void CitySearchFindsGroupsAddsAndLocatesTownsAndCopesOffline()
        {
            using (var phone = new Phone())
            {
                // The clear button stays hidden while the search field is empty.
                Assert.DoesNotContain("#buttonClearText", phone.Run("tap go_to_application_button", "tap activity_city_select_button_add", "screen"));
                var found = phone.Run("type editTextSearchCity kartu", "screen");
                // The pattern requires the three groups in this order, each followed by its match,
                // so a list that lacks a group or reorders them fails.
                Assert.Matches("\"Miejscowości\"[\\s\\S]*\"Kartuzy\"[\\s\\S]*\"Gminy\"[\\s\\S]*\"Kartuzy\"[\\s\\S]*\"Powiaty\"[\\s\\S]*\"kartuski\"", found);

                // Tapping a found town adds it and the counter goes to 1; searching the full name
                // and tapping the same town removes it, taking the counter back to 0.
                Assert.Contains("#observedCount TextView \"1\"", phone.Run("tap layout_city_simple_cell_title 1", "screen"));
                Assert.Contains("#observedCount TextView \"0\"", phone.Run("type editTextSearchCity kartuzy", "tap layout_city_simple_cell_title 1", "screen"));
                Assert.Contains("#editTextSearchCity EditText \"\"", phone.Run("tap buttonClearText", "screen"));

                // The location button needs both a fixed position and a granted permission, and
                // the town it finds is written into the search field.
                Assert.Contains("#editTextSearchCity EditText \"Gdynia\"", phone.Run("geo 54.52 18.53", "grant", "tap buttonLocation", "screen"));

                // With the network off a search shows the no-connection view; once the network is
                // back, the refresh button repeats the search.
                Assert.Contains("#noConnectionView LinearLayout", phone.Run("network off", "type editTextSearchCity sopot", "screen"));
                Assert.Contains("\"Sopot\"", phone.Run("network on", "tap buttonRefresh", "screen"));
                phone.Run("tap layout_city_simple_cell_title 1");

                var select = phone.Run("tap buttonBack", "screen");
                Assert.Contains("start ActivityCitySelect", select);
                // The town chosen in search must appear on city select with its subtitle and a
                // ticked checkbox, in that order of views.
                Assert.Matches("#layout_city_simple_cell_title TextView \"Sopot\"\\s+#layout_city_simple_cell_subtitle TextView \"miasto, woj. pomorskie\"\\s+#layout_city_select_cell_checkbox CheckBox \\[x\\]", select);
            }
        }

        [Fact]
        public void SettingsShowTheVersionAndOpenLinksMailAndConsentDetails()
        {
            using (var phone = new Phone())
            {
                // Reaches the main screen by accepting consent, ticking the first town and
                // submitting.
                phone.Run("tap go_to_application_button", "tap layout_city_select_cell_checkbox 1", "tap activity_city_select_button_submit");
                // The version line combines the app name, the version name and the version code in
                // brackets.
                Assert.Contains("#app_version TextView \"Ixrerex 1.0.0 (1)\"", phone.Run("tap imageSettingsSetup", "screen"));
                Assert.Contains("intent VIEW http://regulations.example/", phone.Run("tap menu_regulations"));
                Assert.Contains("intent VIEW https://privacy.example", phone.Run("tap menu_privacy"));
                Assert.Contains("intent SENDTO mailto: email=kontakt@publisher.example", phone.Run("tap menu_suggestion"));
                Assert.Contains("intent SENDTO mailto: email=kontakt@publisher.example", phone.Run("tap tekst_kontaktowy"));
                Assert.Contains("start ActivityRodoAdvanced", phone.Run("tap menu_widoczne_dane"));
                // Two back presses are needed because the first one leaves the consent details
                // opened just before.
                Assert.Contains("finish ActivitySettings", phone.Run("back", "back"));
            }
        }
    }
}
