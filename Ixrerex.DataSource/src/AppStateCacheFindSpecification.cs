/*
 * Looks up one AppState in an ICache by the name held in an AppStateFindBundle and wraps it in a
 * DataResponse. WithBundle stores the bundle and returns the same instance, so it must run before
 * GetResultsAsync.
 */
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class AppStateCacheFindSpecification : ICacheSpecification<AppState>
    {
        AppStateFindBundle _appStateFindBundle;

        public ISpecification WithBundle(IBundle bundle)
        {
            _appStateFindBundle = bundle as AppStateFindBundle;
            return this;
        }

        public async Task<DataResponse<AppState>> GetResultsAsync(ICache cache)
        {
            // Awaiting an already finished task gives the async method an await; the lookup itself
            // runs synchronously.
            await Task.FromResult(0);

            var appState = cache.GetAppState(_appStateFindBundle.AppStateName);
            DataResponse<AppState> stateDataResponse = new DataResponse<AppState>();
            // A state whose Value is null counts as missing, so the caller gets NoData instead of
            // a one-item list.
            if (appState != null && appState.Value != null)
            {
                stateDataResponse.Data = new System.Collections.Generic.List<AppState> { appState };
            }
            else
            {
                stateDataResponse.Status.Code = DataResponseStatusCode.NoData;
            }
            return stateDataResponse;
        }
    }
}
