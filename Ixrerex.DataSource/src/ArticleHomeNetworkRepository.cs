/*
 * Article repository that answers queries over the network and ignores every write: AddAsync,
 * UpdateAsync, RemoveAsync and RemoveAllAsync complete without doing anything. QueryAsync hands
 * the bundle to the given specification, which must be an INetworkSpecification<Article>, then
 * runs it with this instance's IApi, connection helper and error sender.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeNetworkRepository : IRepository<Article>
    {
        IApi _api = Api.Instance;
        IHelperConnection _helperConnection = new HelperConnection();
        IHelperErrorSender _helperErrorSender = new HelperErrorSender();

        public ArticleHomeNetworkRepository() { }

        /// <summary>
        /// Each null argument keeps the default set by the field initializer, so a caller can
        /// replace just one dependency.
        /// </summary>
        public ArticleHomeNetworkRepository(
            IApi api = null,
            IHelperConnection helperConnection = null,
            IHelperErrorSender helperErrorSender = null)
        {
            if (api != null) { _api = api; }
            if (helperConnection != null) { _helperConnection = helperConnection; }
            if (helperErrorSender != null) { _helperErrorSender = helperErrorSender; }
        }

        public async Task AddAsync(IList<Article> items) { }

        public async Task UpdateAsync(IList<Article> items) { }

        public async Task RemoveAsync(IList<Article> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<Article>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as INetworkSpecification<Article>;
            return await spec.GetResultsAsync(_api, _helperConnection, _helperErrorSender);
        }
    }
}
