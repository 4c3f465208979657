/*
 * Ignores the Realm and the bundle and reports NoData with no rows, as if the local store held
 * nothing for this query.
 */
using Realms;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeRealmSpecification_NoData : IRealmSpecification<Article>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(Realm realm)
        {
            // The awaited task is already completed; nothing is read from the Realm.
            await Task.FromResult(0);

            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Status = { Code = DataResponseStatusCode.NoData }
            };

            return dataResponse;
        }
    }
}
