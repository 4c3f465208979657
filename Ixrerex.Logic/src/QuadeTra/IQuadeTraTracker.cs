/*
 * Declares a tracker for named analytics events with optional string parameters, and for partial
 * or full page-view events.
 */
using System.Collections.Generic;

namespace QuadeTra
{
    public interface IQuadeTraTracker
    {
        void TrackFirebaseAnalyticsEvent(string eventName, IDictionary<string, string> parameters = null);

        void TrackCybetorEvent(CybetorEvent cybetorEvent);
    }

    public enum CybetorEvent
    {
        PartialPageView,
        FullPageView
    }
}
