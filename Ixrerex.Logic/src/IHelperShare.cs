/*
 * Abstracts the platform share action for an article, given the article's URL.
 */
namespace Ixrerex.Logic
{
    public interface IHelperShare
    {
        void ShareArticle(string articleUrl);
    }
}
