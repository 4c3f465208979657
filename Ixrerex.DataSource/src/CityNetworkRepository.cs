/*
 * Network-only city repository: the four write methods do nothing, and QueryAsync attaches the
 * bundle to the specification, casts it to INetworkSpecification<City> and runs it with this
 * instance's IApi, connection helper and error sender, which are Api.Instance and new helpers
 * unless replaced.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CityNetworkRepository : IRepository<City>
    {
        IApi _api = Api.Instance;
        IHelperConnection _helperConnection = new HelperConnection();
        IHelperErrorSender _helperErrorSender = new HelperErrorSender();

        public CityNetworkRepository() { }

        /// <summary>
        /// Only non-null arguments replace the defaults, so passing one dependency leaves the rest
        /// as initialized.
        /// </summary>
        public CityNetworkRepository(
            IApi api = null,
            IHelperConnection helperConnection = null,
            IHelperErrorSender helperErrorSender = null)
        {
            if (api != null) { _api = api; }
            if (helperConnection != null) { _helperConnection = helperConnection; }
            if (helperErrorSender != null) { _helperErrorSender = helperErrorSender; }
        }

        public async Task AddAsync(IList<City> items) { }

        public async Task UpdateAsync(IList<City> items) { }

        public async Task RemoveAsync(IList<City> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<City>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as INetworkSpecification<City>;
            return await spec.GetResultsAsync(_api, _helperConnection, _helperErrorSender);
        }
    }
}
