/*
 * Carries the single timestamp passed to a cleanup of home articles.
 */
namespace Ixrerex.DataSource
{
    public class ArticleHomeCleanupBundle : IBundle
    {
        public ArticleHomeCleanupBundle(long cleanupTimestamp)
        {
            CleanupTimestamp = cleanupTimestamp;
        }

        public long CleanupTimestamp { get; }
    }
}
