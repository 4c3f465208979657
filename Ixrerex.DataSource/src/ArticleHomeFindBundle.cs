/*
 * Query bundle carrying the Id of one home article.
 */
namespace Ixrerex.DataSource
{
    public class ArticleHomeFindBundle : IBundle
    {
        public ArticleHomeFindBundle(long id)
        {
            Id = id;
        }

        public long Id { get; }
    }
}
