/*
 * Routes analytics events to a tracker delegate registered with SetDelegate, and routes custom
 * events to App Center Analytics as well. Each send method returns without tracking while no
 * delegate is set. Otherwise it converts the event name with ConvertToSlug, so every destination
 * gets the same slug. EnableDebugMode turns on the print helpers, which run before tracking. All
 * this state is static and shared by every caller, and the double-checked Instance singleton holds
 * none of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrerex.DataSource;
using Microsoft.AppCenter.Analytics;

namespace QuadeTra
{
    public class QuadeTraManager
    {
        // Double-check locked singleton implementation
        private static volatile QuadeTraManager _instance = null;
        private static readonly object _syncObject = new object();

        public static QuadeTraManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each creating an instance.
                        if (_instance == null)
                            _instance = new QuadeTraManager();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Set only by EnableDebugMode, and nothing in this class sets it back to false.
        /// </summary>
        private static bool _debugMode = false;
        private static IQuadeTraTracker _delegate;

        private QuadeTraManager()
        {
        }

        public static void EnableDebugMode()
        {
            _debugMode = true;
        }

        public static void SetDelegate(IQuadeTraTracker trackerDelegate)
        {
            _delegate = trackerDelegate;
        }
        
        /// <summary>
        /// pageViewName is not used; every call reports CybetorEvent.PartialPageView.
        /// </summary>
        public static void SendCybetorPageView(string pageViewName)
        {
            if (_delegate == null)
            {
                PrintDelegateInfo();
                return;
            }

            _delegate.TrackCybetorEvent(CybetorEvent.PartialPageView);
        }

        public static void SendPageView(string pageViewName, IDictionary<string, string> parameters = null)
        {
            if (_delegate == null)
            {
                PrintDelegateInfo();
                return;
            }
            
            var slug = pageViewName.ConvertToSlug();
            
            if (_debugMode)
            {
                PrintLogEventInfo(slug);
                PrintParametersInfo(parameters);
            }

            // Page views go only to the delegate, unlike SendStatsForEvent, which also reports to
            // App Center.
            _delegate.TrackFirebaseAnalyticsEvent(slug, parameters);
        }

        public static void SendStatsForEvent(string eventName, string onScreen, IDictionary<string, string> parameters = null)
        {
            if (_delegate == null)
            {
                PrintDelegateInfo();
                return;
            }

            var slug = eventName.ConvertToSlug();
            
            if (_debugMode)
            {
                PrintOnScreenInfo(onScreen);
                PrintLogEventInfo(slug);
                PrintParametersInfo(parameters);
            }

            _delegate.TrackFirebaseAnalyticsEvent(slug, parameters);

            // Custom events also go to App Center Analytics with the same slug and parameters,
            // while onScreen is used only for debug printing.
            Analytics.TrackEvent(slug, parameters);
        }

        #region Debug methods

        private static void PrintDelegateInfo()
        {
        }

        private static void PrintOnScreenInfo(string onScreen)
        {
        }
        
        private static void PrintLogEventInfo(string name)
        {
        }
        
        private static void PrintParametersInfo(IDictionary<string, string> parameters = null)
        {
            if (parameters == null)
                return;
            
            // Parameter values are slugged only for printing. ToDictionary builds a new
            // dictionary, so the caller's dictionary and the values sent to the trackers keep
            // their raw form.
            var slugParameters = parameters.ToDictionary(p => p.Key, p => p.Value.ConvertToSlug());
            
            foreach (var param in slugParameters)
            {
            }
        }

        #endregion
    }
}
