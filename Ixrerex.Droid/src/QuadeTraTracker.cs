/*
 * Sends statistics using a Context. Named events with string parameters go to Firebase Analytics,
 * and page views go through the audience SDK binding.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Com.VelvaZa.Audience;
using Firebase.Analytics;
using QuadeTra;

namespace Ixrerex.Droid
{
    /// <summary>
    /// The app's statistics: events go to Firebase Analytics, page views to the audience measurement.
    /// </summary>
    public class QuadeTraTracker : IQuadeTraTracker
    {
        private readonly Context _context;

        public QuadeTraTracker(Context context)
        {
            _context = context;
        }

        public void TrackFirebaseAnalyticsEvent(string eventName, IDictionary<string, string> parameters = null)
        {
            // An event with no parameters is still logged, with an empty bundle.
            var bundle = new Bundle();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    bundle.PutString(parameter.Key, parameter.Value);
                }
            }
            FirebaseAnalytics.GetInstance(_context).LogEvent(eventName, bundle);
        }

        public void TrackCybetorEvent(CybetorEvent cybetorEvent)
        {
            // A new AudienceEvent is built for every page view.
            var audienceEvent = new AudienceEvent(_context);
            // Only FullPageView maps to the full type; every other value becomes a partial page
            // view.
            audienceEvent.SetEventType(cybetorEvent == CybetorEvent.FullPageView ? BaseEvent.EventType.FullPageview : BaseEvent.EventType.PartialPageview);
            audienceEvent.SendEvent();
        }
    }
}
