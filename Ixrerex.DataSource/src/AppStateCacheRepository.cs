/*
 * Repository of AppState entries held in the cache taken from Cache.Instance. Adding hands each
 * item to the cache's SetAppState, an update is exactly an add, and removal goes by each item's
 * Name. Queries are answered by the specification itself, reading from the cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// App state kept in memory for the life of the process.
    /// </summary>
    public class AppStateCacheRepository : IRepository<AppState>
    {
        ICache _cache = Cache.Instance;

        public AppStateCacheRepository() { }

        public async Task AddAsync(IList<AppState> items)
        {
            foreach (var appState in items)
            {
                _cache.SetAppState(appState);
            }
        }

        public async Task UpdateAsync(IList<AppState> items) => await AddAsync(items);

        public async Task RemoveAsync(IList<AppState> items)
        {
            foreach (var appState in items)
            {
                _cache.RemoveAppState(appState.Name);
            }
        }

        public async Task RemoveAllAsync() => _cache.RemoveAllAppStates();

        public async Task<DataResponse<AppState>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            // The specification gets the bundle first and must be an ICacheSpecification of
            // AppState, which then reads its results from _cache.
            var spec = specification.WithBundle(bundle) as ICacheSpecification<AppState>;
            return await spec.GetResultsAsync(_cache);
        }
    }
}
