/*
 * Reads from the local Realm store the home-page articles whose edit time is older than a cutoff,
 * newest first, and wraps them in a DataResponse marked NoData when none match. WithBundle must
 * receive an ArticleHomeCleanupBundle before GetResultsAsync runs, because the query reads its
 * CleanupTimestamp.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeCleanupRealmSpecification : IRealmSpecification<Article>
    {
        private ArticleHomeCleanupBundle _articleHomeCleanupBundle;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleHomeCleanupBundle = bundle as ArticleHomeCleanupBundle;

            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(Realm realm)
        {
            // Awaits an already finished task, so the whole query runs synchronously before the
            // method returns.
            await Task.FromResult(0);

            // The comparison is strict: an article edited exactly at CleanupTimestamp is not
            // returned.
            var articles = realm
                .All<ArticleRealm>().Where(article => article.IsHomeArticle).Where(article => article.EditedTimestamp < _articleHomeCleanupBundle.CleanupTimestamp)
                .OrderByDescending(article => article.EditedTimestamp).ToList();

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
