/*
 * Returns five fixed sample articles with status Success instead of calling the API, and can be
 * used wherever an INetworkSpecification of Article is expected. It never checks the connection
 * and never throws. The bundle passed to WithBundle is stored but does not affect the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class StubArticleBrowseNetworkSpecification_SampleData : INetworkSpecification<Article>
    {
        private ArticleBrowseRequestParamsBundle _articleBrowseRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleBrowseRequestParams = bundle as ArticleBrowseRequestParamsBundle;

            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // Awaiting a finished task keeps the method async while it completes synchronously.
            await Task.FromResult(0);

            // Ids run from 1 to 5. In each article the updated and published timestamps are equal,
            // they rise by 100 from one article to the next, and none is marked displayed or read.
            Article article1 = new Article { Id = 1, UpdatedTimestamp = 1535367600, PublishedTimestamp = 1535367600, Title = "Tytuł artykułu.", Lead = "Lead artykułu.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // This article has a longer title and lead than article 1.
            Article article2 = new Article { Id = 2, UpdatedTimestamp = 1535367700, PublishedTimestamp = 1535367700, Title = "Tytuł artykułu bardzo długi żeby zajął 2 linie.", Lead = "Lead artykułu bardzo długi żeby zajął 2 linie.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // The lead is empty, so the sample includes an article without one.
            Article article3 = new Article { Id = 3, UpdatedTimestamp = 1535367800, PublishedTimestamp = 1535367800, Title = "Tytuł artykułu bardzo długi żeby zajął 2 linie.", Lead = "", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            Article article4 = new Article { Id = 4, UpdatedTimestamp = 1535367900, PublishedTimestamp = 1535367900, Title = "Tytuł artykułu", Lead = "Lead artykułu", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            Article article5 = new Article { Id = 5, UpdatedTimestamp = 1535368000, PublishedTimestamp = 1535368000, Title = "Tytuł artykułu", Lead = "Lead artykułu", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };

            // Success is set explicitly, and Data always holds the same five items.
            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Data = new List<Article> { article1, article2, article3, article4, article5 },
                Status = { Code = DataResponseStatusCode.Success }
            };

            return dataResponse;
        }
    }
}
