/*
 * Network-only repository for RodoAcceptance: it stores nothing, so all four write methods
 * complete at once, and QueryAsync binds the bundle to the specification, casts it to
 * INetworkSpecification<RodoAcceptance> and runs it with this instance's IApi, connection helper
 * and error sender.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class RodoAcceptanceNetworkRepository : IRepository<RodoAcceptance>
    {
        IApi _api = Api.Instance;
        IHelperConnection _helperConnection = new HelperConnection();
        IHelperErrorSender _helperErrorSender = new HelperErrorSender();

        public RodoAcceptanceNetworkRepository() { }

        /// <summary>
        /// Defaults are Api.Instance and new helpers; a null argument leaves the matching default
        /// in place.
        /// </summary>
        public RodoAcceptanceNetworkRepository(
            IApi api = null,
            IHelperConnection helperConnection = null,
            IHelperErrorSender helperErrorSender = null)
        {
            if (api != null) { _api = api; }
            if (helperConnection != null) { _helperConnection = helperConnection; }
            if (helperErrorSender != null) { _helperErrorSender = helperErrorSender; }
        }

        public async Task AddAsync(IList<RodoAcceptance> items) { }

        public async Task UpdateAsync(IList<RodoAcceptance> items) { }

        public async Task RemoveAsync(IList<RodoAcceptance> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<RodoAcceptance>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as INetworkSpecification<RodoAcceptance>;
            return await spec.GetResultsAsync(_api, _helperConnection, _helperErrorSender);
        }
    }
}
