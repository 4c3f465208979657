/*
 * Records an article Id together with the time it was opened.
 */
namespace Ixrerex.DataSource
{
    public class OpenArticleHistory : ModelBase
    {
        public long Id { get; set; }

        public long OpenTimestamp { get; set; }
    }
}
