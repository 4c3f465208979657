/*
 * Network-only repository for VersionCheck: writes do nothing, and QueryAsync attaches the bundle
 * to the given specification, casts it to INetworkSpecification<VersionCheck> and runs it with
 * this instance's IApi, connection helper and error sender.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class VersionCheckNetworkRepository : IRepository<VersionCheck>
    {
        /// <summary>
        /// Default dependencies; the second constructor replaces any of them given a non-null
        /// argument.
        /// </summary>
        IApi _api = Api.Instance;
        IHelperConnection _helperConnection = new HelperConnection();
        IHelperErrorSender _helperErrorSender = new HelperErrorSender();

        public VersionCheckNetworkRepository() { }

        /// <summary>
        /// Passing only some arguments keeps the field defaults for the rest, so one helper can be
        /// swapped on its own.
        /// </summary>
        public VersionCheckNetworkRepository(
            IApi api = null,
            IHelperConnection helperConnection = null,
            IHelperErrorSender helperErrorSender = null)
        {
            if (api != null) { _api = api; }
            if (helperConnection != null) { _helperConnection = helperConnection; }
            if (helperErrorSender != null) { _helperErrorSender = helperErrorSender; }
        }

        public async Task AddAsync(IList<VersionCheck> items) { }

        public async Task UpdateAsync(IList<VersionCheck> items) { }

        public async Task RemoveAsync(IList<VersionCheck> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<VersionCheck>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as INetworkSpecification<VersionCheck>;
            return await spec.GetResultsAsync(_api, _helperConnection, _helperErrorSender);
        }
    }
}
