/*
 * Declares the home presenter's handlers for article card events, read, refresh, newest, swipe and
 * settings actions, plus setup with an IPresenterMain and a notification status change.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterHome : IPresenterBase
    {
        void OnGoToCitySelectScreenButtonClick();
        void OnArticleSelect(Article article);
        void OnReadButtonClick(Article article);
        void OnRefreshButtonClick();
        void OnArticleCardDisplayed(Article article);
        /// <summary>
        /// Card events come as displayed, readed and stopped, and each passes the Article it
        /// concerns.
        /// </summary>
        void OnArticleCardReaded(Article article);
        void OnArticleCardStopped(Article article);
        void OnNewestButtonClick();
        void OnArticleSwipe();
        void OnBackToFirstArticleAnimationEnded();
        void SetUpMainPresenter(IPresenterMain presenter);
        /// <summary>
        /// GoToBackgroundMode and BackFromBackgroundMode take no arguments.
        /// </summary>
        void GoToBackgroundMode();
        void BackFromBackgroundMode();
        void OnSettingsButtonClick();
        void OnScrollArticlesToBeginning();
        void ChangeNotificationAcceptedStatus(bool notificationIsActive);
    }
}
