/*
 * Returns a fixed list of five articles with Success, whatever the bundle, api or connection
 * state, mixing long text, an empty lead, an empty title and an item already displayed and read.
 * Ids run from 1 to 5, and each item's updated and published timestamps are equal and grow by 100
 * from one item to the next, so sorting by id, updated time or published time gives the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeNetworkSpecification_SampleData : INetworkSpecification<Article>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // The task awaited here is already complete, so no real asynchronous work happens.
            await Task.FromResult(0);

            // A very long title and lead to check text wrapping.
            Article article1 = new Article { Id = 1, UpdatedTimestamp = 1535367600, PublishedTimestamp = 1535367600, Title = "Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum.", Lead = "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // This item's timestamps sit 100 above article1's (1535367600 + 100 = 1535367700), and
            // each later item adds another 100.
            Article article2 = new Article { Id = 2, UpdatedTimestamp = 1535367700, PublishedTimestamp = 1535367700, Title = "Tytuł artykułu bardzo długi, żeby zajął 2 linie.", Lead = "Lead artykułu bardzo długi, żeby zajął 2 linie.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // Empty lead here and empty title in the next item test each missing part.
            Article article3 = new Article { Id = 3, UpdatedTimestamp = 1535367800, PublishedTimestamp = 1535367800, Title = "Tytuł artykułu", Lead = "", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // With an empty title, only the lead is left to show for this item.
            Article article4 = new Article { Id = 4, UpdatedTimestamp = 1535367900, PublishedTimestamp = 1535367900, Title = "", Lead = "Lead artykułu", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = false, IsMarkedAsReaded = false };
            // The only item already marked displayed and read, for checking those states.
            Article article5 = new Article { Id = 5, UpdatedTimestamp = 1535368000, PublishedTimestamp = 1535368000, Title = "Tytuł artykułu.", Lead = "Lead artykułu.", Url = "http://news.example", ImageUrl = "https://via.placeholder.com/300x300", IsMarkedAsDisplayed = true, IsMarkedAsReaded = true };

            // The list and the articles are created anew on each call, so a caller that appends to
            // or edits them does not change what later calls return.
            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Data = new List<Article> { article1, article2, article3, article4, article5 },
                Status = { Code = DataResponseStatusCode.Success }
            };

            return dataResponse;
        }
    }
}
