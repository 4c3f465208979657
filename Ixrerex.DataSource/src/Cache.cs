/*
 * Holds app state values in memory for the process. One lazily created Cache, reached through
 * Instance, keeps a dictionary from AppStateName to a plain object value. Get wraps a stored value
 * in a new AppState, Set inserts or replaces, and the Remove methods delete one name or all of
 * them; nothing here writes the values anywhere else.
 */
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public class Cache : ICache
    {
        public static Cache Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new Cache();
                        }
                    }
                }
                return _instance;
            }
        }

        private static volatile Cache _instance = null;
        private static object _syncObject = new object();

        private Dictionary<AppStateName, object> _appStateCache;

        private Cache()
        {
            _appStateCache = new Dictionary<AppStateName, object>();
        }

        public AppState GetAppState(AppStateName appStateName)
        {
            if (_appStateCache != null && _appStateCache.ContainsKey(appStateName))
            {
                // A new wrapper is made on each call, so assigning Value on the returned AppState
                // does not change the cache until it is passed back to SetAppState.
                return new AppState()
                {
                    Name = appStateName,
                    Value = _appStateCache[appStateName]
                };
            }
            else
            {
                return null;
            }
        }

        public void SetAppState(AppState appState)
        {
            // A null appState is ignored without error.
            if (_appStateCache == null || appState == null)
            {
                return;
            }

            if (_appStateCache.ContainsKey(appState.Name))
            {
                _appStateCache[appState.Name] = appState.Value;
            }
            else
            {
                _appStateCache.Add(appState.Name, appState.Value);
            }
        }

        public void RemoveAppState(AppStateName appStateName)
        {
            // Removing a name that was never set is a no-op.
            if (_appStateCache != null && _appStateCache.ContainsKey(appStateName))
            {
                _appStateCache.Remove(appStateName);
            }
        }

        public void RemoveAllAppStates()
        {
            if (_appStateCache != null)
            {
                _appStateCache.Clear();
            }
        }
    }
}
