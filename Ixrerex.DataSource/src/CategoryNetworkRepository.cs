/*
 * Network-only category repository: the write methods do nothing, and QueryAsync gives the bundle
 * to the specification, casts it to INetworkSpecification<Category> and runs it with this
 * instance's IApi, connection helper and error sender, which default to Api.Instance and new
 * helper objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CategoryNetworkRepository : IRepository<Category>
    {
        IApi _api = Api.Instance;
        IHelperConnection _helperConnection = new HelperConnection();
        IHelperErrorSender _helperErrorSender = new HelperErrorSender();

        public CategoryNetworkRepository() { }

        /// <summary>
        /// A null argument keeps the field's default, so a caller can swap one dependency and leave
        /// the others.
        /// </summary>
        public CategoryNetworkRepository(
            IApi api = null,
            IHelperConnection helperConnection = null,
            IHelperErrorSender helperErrorSender = null)
        {
            if (api != null) { _api = api; }
            if (helperConnection != null) { _helperConnection = helperConnection; }
            if (helperErrorSender != null) { _helperErrorSender = helperErrorSender; }
        }

        public async Task AddAsync(IList<Category> items) { }

        public async Task UpdateAsync(IList<Category> items) { }

        public async Task RemoveAsync(IList<Category> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<Category>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as INetworkSpecification<Category>;
            return await spec.GetResultsAsync(_api, _helperConnection, _helperErrorSender);
        }
    }
}
