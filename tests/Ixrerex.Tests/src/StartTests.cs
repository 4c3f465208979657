/*
 * Drives a simulated phone through the app's first start and checks the text the screen renders.
 * The second test saves the first phone's data folder and starts a new phone on it, so the later
 * start sees the consent and town chosen earlier, with the device set offline.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Ixrerex.Tests
{
    public class StartTests
    {
        [Fact]
        public void AFreshInstallOpensTheConsentSheet()
        {
            using (var phone = new Phone())
            {
                var screen = phone.Screen();
                Assert.StartsWith("== ActivityRodo ==", screen);
                Assert.Contains("#rodo_info WebView html links: regulaminie aplikacji | polityce prywatności", screen);
                Assert.Contains("#go_to_application_button Button \"Przejdź do aplikacji\"", screen);
                // Assert.Single requires exactly one match, so the tap must start the town picker
                // once, not zero or several times.
                Assert.Single(Regex.Matches(phone.Run("tap close_button"), "start ActivityCitySelect"));
            }
        }

        [Fact]
        public void WithConsentAndATownTheNextStartOpensTheNewsAlsoOffline()
        {
            string dataFolder;
            using (var phone = new Phone())
            {
                dataFolder = phone.DataFolder;
                phone.Run("tap go_to_application_button", "tap layout_city_select_cell_checkbox 2", "quit");
            }
            // IsOnline is static state shared by every test, so it is set back to true in finally
            // even when an assert throws.
            Android.App.DeviceState.IsOnline = false;
            try
            {
                using (var phone = new Phone(dataFolder))
                {
                    var screen = phone.Screen();
                    Assert.StartsWith("== ActivityMain ==", screen);
                    // The test expects the town picked by tapping checkbox 2 to show here.
                    Assert.Contains("#TextSelectedCity TextView \"Gdynia\"", screen);
                    Assert.Contains("#navigation_home TextView \"Najnowsze\"", screen);
                    Assert.Contains("toast Brak połączenia z internetem", screen);
                }
            }
            finally
            {
                Android.App.DeviceState.IsOnline = true;
            }
        }
    }
}
