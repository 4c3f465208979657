/*
 * Declares tab switching handlers and OnNewArticlesCount, which receives the number of new
 * articles as an int.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterMain : IPresenterBase
    {
        void OnHomeTabButtonClick();
        void OnBrowseTabButtonClick();
        void OnNewArticlesCount(int newArticleCount);
    }
}
