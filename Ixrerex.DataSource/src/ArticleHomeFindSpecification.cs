/*
 * Looks up articles in the local Realm store by the Id carried in an ArticleHomeFindBundle and
 * returns them mapped to Article, with status NoData when no stored article has that Id.
 * WithBundle sets the bundle that GetResultsAsync reads, so it has to be called first.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeFindSpecification : IRealmSpecification<Article>
    {
        private ArticleHomeFindBundle _articleHomeFindBundle;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleHomeFindBundle = bundle as ArticleHomeFindBundle;

            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);

            var articles = realm.All<ArticleRealm>().Where(article => article.Id == _articleHomeFindBundle.Id).ToList();

            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Data = ArticleRealmMappers.Map(articles)
            };

            if (articles.Count == 0)
            {
                dataResponse.Status.Code = DataResponseStatusCode.NoData;
            }

            return dataResponse;
        }
    }
}
