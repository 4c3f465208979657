// Package: https://www.nuget.org/packages/Xam.Plugins.Settings

using Plugin.Settings;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// Implements ISettings on the cross-platform settings plugin; every value lives under a string
    /// key and is read with a fallback default, and nothing is cached in memory.
    /// </summary>
    public class Settings : ISettings
    {
        const long oneDayInSeconds = 86400L;

        /// <summary>
        /// Marked volatile so that a thread skipping the lock in the double-checked getter still
        /// sees a fully built instance.
        /// </summary>
        private static volatile Settings _instance = null;
        private static object _syncObject = new object();

        public static Settings Instance
        {
            get
            {
                // The first check avoids locking once the instance exists; the second, inside the
                // lock, stops two threads that both saw null from each creating an instance.
                if (_instance == null)
                    lock (_syncObject)
                    {
                        if (_instance == null)
                            _instance = new Settings();
                    }

                return _instance;
            }
        }

        /// <summary>
        /// Resolved on every access, not stored.
        /// </summary>
        static Plugin.Settings.Abstractions.ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain a Settings object.
        /// </summary>
        private Settings()
        {
        }

        #region Updates

        static long _updateTimestampArticlesHome
        {
            // Reads 0 until the first set.
            get { return AppSettings.GetValueOrDefault("UpdateTimestampArticlesHome", 0L); }
            set { AppSettings.AddOrUpdateValue("UpdateTimestampArticlesHome", value); }
        }

        static long _goToBackgroundModeTimestamp
        {
            get { return AppSettings.GetValueOrDefault("GoToBackgroundModeTimestamp", 0L); }
            set { AppSettings.AddOrUpdateValue("GoToBackgroundModeTimestamp", value); }
        }

        static long _articlesHomeLivetime
        {
            // Defaults to one day, 86400 seconds, until a value is stored.
            get { return AppSettings.GetValueOrDefault("ArticlesHomeLivetime", oneDayInSeconds); }
            set { AppSettings.AddOrUpdateValue("ArticlesHomeLivetime", value); }
        }

        public long GetUpdateTimestampForArticlesHome() => _updateTimestampArticlesHome;
        /// <summary>
        /// Each setter writes straight through AddOrUpdateValue; there is no separate save call.
        /// </summary>
        public void SetUpdateTimestampForArticlesHome(long timestamp) => _updateTimestampArticlesHome = timestamp;

        public long GetGoToBackgroundModeTimestamp() => _goToBackgroundModeTimestamp;
        public void SetGoToBackgroundModeTimestamp(long timestamp) => _goToBackgroundModeTimestamp = timestamp;

        public long GetArticlesHomeLivetime() => _articlesHomeLivetime;
        public void SetArticlesHomeLivetime(long seconds) => _articlesHomeLivetime = seconds;

        #endregion

        #region RODO

        static bool _isRodoAccepted
        {
            get { return AppSettings.GetValueOrDefault("IsRodoAccepted", false); }
            set { AppSettings.AddOrUpdateValue("IsRodoAccepted", value); }
        }

        static bool _isRodoAutoAccept
        {
            // Auto-accept defaults to true, while the accepted flag defaults to false.
            get { return AppSettings.GetValueOrDefault("IsRodoAutoAccept", true); }
            set { AppSettings.AddOrUpdateValue("IsRodoAutoAccept", value); }
        }

        static string _deviceId
        {
            // Unlike the other keys, this one comes from nameof, so renaming the property changes
            // the stored key and leaves earlier values unread.
            get { return AppSettings.GetValueOrDefault(nameof(_deviceId), ""); }
            set { AppSettings.AddOrUpdateValue(nameof(_deviceId), value); }
        }

        public bool IsRodoAccepted()
        {
            // SkipRodo is checked first, so it wins when both flags are set; the stored flag
            // decides only when neither is set.
            if (BackdoorManager.SkipRodo)
                return true;
            if (BackdoorManager.ForceRodo)
                return false;
            return _isRodoAccepted;
        }

        /// <summary>
        /// Writes only the stored flag, so the BackdoorManager flags still override it on read.
        /// </summary>
        public void SetRodoAccepted(bool accepted) => _isRodoAccepted = accepted;

        public bool IsRodoAutoAccept() => _isRodoAutoAccept;

        public void SetRodoAutoAccept(bool accepted) => _isRodoAutoAccept = accepted;

        public void SetDeviceId(string deviceId) => _deviceId = deviceId;

        public string GetDeviceId() => _deviceId;

        #endregion
    }
}
