/*
 * Declares the browse screen presenter: article and category events from the view, and
 * SetUpMainPresenter, which receives an IPresenterMain.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterBrowse : IPresenterBase
    {
        void OnArticleSelect(Article article);
        void OnGoToCitySelectScreenButtonClick();
        void OnCategoryClick(Category category);
        void OnSwipeToCategory(Category category);
        void SetUpMainPresenter(IPresenterMain presenterMain);
    }
}
