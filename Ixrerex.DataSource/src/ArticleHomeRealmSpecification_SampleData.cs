/*
 * Returns one fixed article with Success from memory, without reading the given Realm or using the
 * bundle.
 */
using Realms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeRealmSpecification_SampleData : IRealmSpecification<Article>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(Realm realm)
        {
            // The task awaited here is already finished, so the call does no I/O and returns at
            // once.
            await Task.FromResult(0);

            // The article is built with new and is never added to the Realm, so it exists only in
            // the returned list.
            Article article1 = new Article { Id = 1, UpdatedTimestamp = 1535367600, PublishedTimestamp = 1535367600, Title = "Tytuł artykułu.", Lead = "Lead artykułu.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };

            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Data = new List<Article> { article1 },
                Status = { Code = DataResponseStatusCode.Success }
            };

            return dataResponse;
        }
    }
}
