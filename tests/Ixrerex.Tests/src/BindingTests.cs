/*
 * Checks that the binding library's managed calls become the expected JNI calls. Each call runs
 * between two drains of the shared device log, and the joined log text is then searched for the
 * member, signature and argument line it should have produced. The first test works differently:
 * it drives the app through Phone commands and reads the log the app writes, so it covers the
 * analytics and audience events that screens send. Every test relies on DeviceState keeping one
 * log for everything, which is why Calls empties it before running anything.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Com.VelvaZa.Adocean;
using Com.VelvaZa.Adocean.Internal.Billboard;
using Com.VelvaZa.Adocean.Internal.Common;
using Com.VelvaZa.Adocean.Internal.Communication;
using Com.VelvaZa.Adocean.Internal.Mraid;
using Com.VelvaZa.Audience;
using Com.VelvaZa.Audience.Internal;
using Com.VelvaZa.Internal.Communication;
using Com.VelvaZa.Stream;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The statistics tracker on the device, and each group of the binding library's calls reaching the Java side
    /// (the device log records every JNI call with its member, signature and arguments).
    /// </summary>
    public class BindingTests
    {
        /// <summary>
        /// Returns only the log lines the given call produced, joined with newlines so that
        /// assertions can be plain substring checks.
        /// </summary>
        private static string Calls(System.Action call)
        {
            // Discards whatever earlier tests or setup left in the shared log; without this drain
            // the assertions could match lines written by an unrelated call.
            DeviceState.TakeLog();
            call();
            // The second drain takes exactly the lines written during the call and leaves the log
            // empty for the next test.
            return string.Join("\n", DeviceState.TakeLog());
        }

        [Fact]
        public void AScreensPageViewsAndEventsReachFirebaseAppCenterAndTheAudienceMeasurement()
        {
            using (var phone = new Phone())
            {
                // The consent sheet's page view is already logged when the Phone starts, before
                // any tap.
                Assert.Contains("Firebase.Analytics pv_ekran_rodo", phone.Run("log"));
                // Run executes its commands in the given order, here a tap and then a log read,
                // and returns their output as one string.
                var log = phone.Run("tap go_to_application_button", "log");
                Assert.Contains("Firebase.Analytics rodo_przycisk_przejdz_do_aplikacji", log);
                Assert.Contains("AppCenter.Analytics rodo_przycisk_przejdz_do_aplikacji", log);
                // Leaving the consent sheet also sends a partial page view through the audience
                // measurement, seen as a read of the event type field followed by the sendEvent
                // call.
                Assert.Contains("jni get com/cybetor/sdk/audience/BaseEvent$EventType.PARTIAL_PAGEVIEW", log);
                Assert.Contains("jni call com/cybetor/sdk/audience/BaseEvent.sendEvent ()V ()", log);
                log = phone.Run("tap layout_city_select_cell_checkbox 1", "tap activity_city_select_button_submit", "log");
                // Assert.Single on the regex matches requires the main screen's page view to be
                // logged exactly once after the town is submitted, so a duplicate send fails the
                // test.
                Assert.Single(Regex.Matches(log, "Firebase.Analytics pv_ekran_glowny"));
                log = phone.Run("tap navigation_browse", "log");
                Assert.Single(Regex.Matches(log, "Firebase.Analytics pv_ekran_przegladaj"));
                // Switching to browse must not log the main screen's page view a second time.
                Assert.DoesNotContain("pv_ekran_glowny", log);
            }
        }

        [Fact]
        public void AudienceConfigurationAndEvents()
        {
            var log = Calls(() =>
            {
                // The singleton config wraps a Java object, and each property set is expected to
                // become a setter call with the converted argument.
                var config = AudienceConfig.Singleton;
                config.BufferSize = 5;
                // The managed dictionary is marshalled to a java.util.Map, which the log prints in
                // its Java form as {site=gdansk}.
                config.ExtraParameters = new Dictionary<string, string> { ["site"] = "gdansk" };
                AudienceEvent.FlushBuffer(true);
            });
            Assert.Contains("jni call com/cybetor/sdk/audience/BaseConfig.setBufferSize (I)V (5)", log);
            Assert.Contains("jni call com/cybetor/sdk/audience/BaseConfig.setExtraParameters (Ljava/util/Map;)V ({site=gdansk})", log);
            // FlushBuffer is static, so the log shows a jni static call rather than an instance
            // call.
            Assert.Contains("jni static com/cybetor/sdk/audience/AudienceEvent.flushBuffer (Z)V (true)", log);
        }

        [Fact]
        public void BillboardAndInterstitialAds()
        {
            var log = Calls(() =>
            {
                var context = new Application();
                // The constructor's four arguments appear in the log by type name, except the int,
                // which is logged as its value 2.
                var banner = new BillboardAdBanner(context, new AdResponse(), new MraidController(MraidController.PlacementType.Billboard, new AdActivity()), 2);
                banner.InvokeJavascript("mraid.fireReadyEvent()");
                new AdActivity().OpenUrl("https://ad.example/landing");
            });
            Assert.Contains("jni new com/cybetor/sdk/adocean/internal/billboard/BillboardAdBanner.<init> (Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;I)V (Application, AdResponse, MraidController, 2)", log);
            // Only the argument part is checked, so the assertion holds whichever Java member
            // receives the script.
            Assert.Contains("(\"mraid.fireReadyEvent()\")", log);
            Assert.Contains("openUrl (Ljava/lang/String;)V (\"https://ad.example/landing\")", log);
        }

        [Fact]
        public void MraidBridge()
        {
            var log = Calls(() =>
            {
                // The enum value is read from the Java side as a static field, which is why the
                // log shows a jni get on the nested PlacementType class.
                var controller = new MraidController(MraidController.PlacementType.Interstitial, new AdActivity());
                controller.SetIsAdVisible(true);
                // The JSON text is passed through as one Java string; the log wraps it in quotes
                // without escaping the inner ones.
                controller.Expand("{\"url\":\"https://ad.example\"}");
            });
            Assert.Contains("jni get com/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType.INTERSTITIAL", log);
            Assert.Contains("MraidController.setIsAdVisible (Z)V (true)", log);
            Assert.Contains("MraidController.expand (Ljava/lang/String;)V (\"{\"url\":\"https://ad.example\"}\")", log);
        }

        [Fact]
        public void AdRequestAndResponse()
        {
            var log = Calls(() =>
            {
                // The binding's map type needs Java.Lang.Long values, and the map is logged as
                // {age=30}.
                new AdRequest().SetNumericalVariables(new Dictionary<string, Java.Lang.Long> { ["age"] = new Java.Lang.Long(30) });
                // Setting Width in the object initializer calls setWidth right after the
                // constructor, inside the logged call.
                var response = new AdResponse { Width = 300 };
                response.SetHitUrlOnOpen("https", "https://hit.example/open");
            });
            Assert.Contains("AdRequest.setNumericalVariables (Ljava/util/Map;)V ({age=30})", log);
            Assert.Contains("AdResponse.setWidth (I)V (300)", log);
            Assert.Contains("AdResponse.setHitUrlOnOpen (Ljava/lang/String;Ljava/lang/String;)V (\"https\", \"https://hit.example/open\")", log);
        }

        [Fact]
        public void TrackingHits()
        {
            var log = Calls(() => TrackerService.SendHit("https://hit.example/1"));
            Assert.Contains("jni static com/cybetor/sdk/adocean/internal/communication/TrackerService.sendHit (Ljava/lang/String;)V (\"https://hit.example/1\")", log);
        }

        [Fact]
        public void UserAgentAndCookies()
        {
            var log = Calls(() =>
            {
                // Reading the static property on its own must call getUserAgent; the discard lets
                // the read stand as a statement.
                _ = UserAgentBuilder.UserAgent;
                new SerializableCookie(new Java.Net.HttpCookie("pp_sess", "abc"));
            });
            Assert.Contains("UserAgentBuilder.getUserAgent ()Ljava/lang/String; ()", log);
            Assert.Contains("SerializableCookie.<init> (Ljava/net/HttpCookie;)V (pp_sess=abc)", log);
        }

        [Fact]
        public void StreamProgramData()
        {
            // Java wrapper types are passed, so the signatures of setPartID and setAutoPlay take
            // java.lang.Integer and java.lang.Boolean.
            var log = Calls(() => new EventProgramData { PartID = new Java.Lang.Integer(3), AutoPlay = new Java.Lang.Boolean(true) });
            Assert.Contains("EventProgramData.setPartID (Ljava/lang/Integer;)V (3)", log);
            Assert.Contains("setAutoPlay (Ljava/lang/Boolean;)V (true)", log);
        }
    }
}
