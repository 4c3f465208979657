/*
 * Immutable request parameters for the home article list. The request timestamp is kept as a
 * string, while the display timestamp is a long.
 */
namespace Ixrerex.DataSource
{
    public class ArticleHomeRequestParamsBundle : IBundle
    {
        public ArticleHomeRequestParamsBundle(string terc, string simc, string requestTimestamp, long displayTimestamp)
        {
            Terc = terc;
            Simc = simc;
            RequestTimestamp = requestTimestamp;
            DisplayTimestamp = displayTimestamp;
        }

        public string Terc { get; }

        public string Simc { get; }

        public string RequestTimestamp { get; }

        public long DisplayTimestamp { get; }
    }
}
