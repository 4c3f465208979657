/*
 * Query bundle asking whether the open history contains an article Id.
 */
namespace Ixrerex.DataSource
{
    public class OpenArticleHistoryContainsBundle : IBundle
    {
        public OpenArticleHistoryContainsBundle(long id)
        {
            Id = id;
        }

        public long Id { get; }
    }
}
