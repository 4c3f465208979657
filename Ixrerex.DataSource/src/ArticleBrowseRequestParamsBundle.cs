/*
 * Immutable request parameters for browsing articles: Terc, Simc, a category, a timestamp and a
 * page number, all fixed in the constructor.
 */
namespace Ixrerex.DataSource
{
    public class ArticleBrowseRequestParamsBundle : IBundle
    {
        public ArticleBrowseRequestParamsBundle(string terc, string simc, string category, long timestamp, int page)
        {
            Terc = terc;
            Simc = simc;
            Category = category;
            Timestamp = timestamp;
            Page = page;
        }

        public string Terc { get; }

        public string Simc { get; }

        public string Category { get; }

        public long Timestamp { get; }

        public int Page { get; }
    }
}
