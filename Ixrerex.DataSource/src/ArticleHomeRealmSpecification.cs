/*
 * Reads from the local Realm store the home-page articles edited after the bundle's
 * DisplayTimestamp, newest first. It then keeps only those whose area codes match one of the
 * comma-separated codes in the bundle's Terc, maps them to Article and marks NoData when nothing
 * is left.
 */
using Realms;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeRealmSpecification : IRealmSpecification<Article>
    {
        private ArticleHomeRequestParamsBundle _articleHomeRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleHomeRequestParams = bundle as ArticleHomeRequestParamsBundle;

            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);

            var articles = realm
                .All<ArticleRealm>().Where(article => article.IsHomeArticle).Where(article => article.EditedTimestamp > _articleHomeRequestParams.DisplayTimestamp)
                .OrderByDescending(article => article.EditedTimestamp).ToList();

            // For example, "12, 34" becomes "12" and "34" after trimming. An empty element from a
            // trailing comma matches every article that has any Terc entry, because every string
            // contains the empty string.
            string[] cityCollection = _articleHomeRequestParams.Terc.Split(',');
            cityCollection = cityCollection.Select(c => c.Trim()).ToArray();
            List<ArticleRealm> articleRealms = new List<ArticleRealm>();
            articles.ForEach(a =>
            {
                // Matching is by substring, so code "12" keeps an article with the entry "3120".
                // The filter runs in memory and keeps the edit-time order.
                if(cityCollection.Any(c => a.Terc.Any(t => t.Contains(c))))
                {
                    articleRealms.Add(a);
                }
            });
            articles = articleRealms;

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
