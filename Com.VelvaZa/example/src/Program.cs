using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Com.VelvaZa.Adocean;
using Com.VelvaZa.Adocean.Internal.Common;
using Com.VelvaZa.Adocean.Internal.Interstitial;
using Com.VelvaZa.Audience;

namespace Com.VelvaZa.Example
{
    /// <summary>
    /// What a caller of the library writes: configure the audience measurement, send a page view, open an
    /// interstitial ad and build an ad request. Then it prints the Java calls they made.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Platform.Output += Console.WriteLine;
            var context = new Application();

            var config = AudienceConfig.Singleton;
            config.ScriptIdentifier = "example-script";
            config.HitCollectorHost = "hit.example";
            config.BufferedMode = true;

            var pageView = new AudienceEvent(context);
            pageView.SetEventType(BaseEvent.EventType.FullPageview);
            pageView.SendEvent();

            var intent = new Intent(context, typeof(AdActivity));
            intent.PutExtra(InterstitialAdActivity.AdDataIntentExtra, "{\"id\":1}");
            context.StartActivity(intent);

            var request = new AdRequest { PlacementId = "ado-example" };
            request.SetCustomRequestParam("town", "gdansk");
            request.SetKeywords(new List<string> { "wiadomosci", "sport" });

            foreach (var line in DeviceState.TakeLog())
            {
                Console.WriteLine(line);
            }
        }
    }
}
