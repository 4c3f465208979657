/*
 * Drives a category-browsing screen. UpdateView asks the interactor for the selected-city text and
 * the article categories, passes them to the view, then restores which category was showing.
 * Category taps and swipes record the chosen index, tell the view to display that category and
 * send analytics events. Before going to city selection the presenter broadcasts a save message on
 * the event bus. The handler (also registered for the same message from PresenterHome) writes the
 * current index into app state through the view and unsubscribes, so the next UpdateView can read
 * that index back once and delete it.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public class PresenterBrowse
        : PresenterBase<IInteractorBrowse, IRoutingBrowse, IViewBrowse>
        , IPresenterBrowse
    {
        IPresenterMain _presenterMain;

        /// <summary>
        /// Last category list loaded with non-null data. It stays null until such a load succeeds,
        /// and ShowCurrentCategory shows nothing while it is null.
        /// </summary>
        IList<Category> _categoryList;
        /// <summary>
        /// Position in _categoryList, taken from Category.Index on a tap or swipe; 0 is the first
        /// category.
        /// </summary>
        int _currentCategoryIndex;

        public PresenterBrowse(IInteractorBrowse interactor, IRoutingBrowse routing, IViewBrowse view) : base(interactor, routing, view)
        {
            // Subscriptions are made only here, so once SaveCurrentCategory unsubscribes, this
            // instance ignores later save messages.
            SubscribeOnEventBus();
        }

        /// <summary>
        /// Callers cannot await this async void method. RestoreCurrentCategory runs only after both
        /// awaits, so the restored index is applied to the list just loaded, or to the previous
        /// list if the new data was null.
        /// </summary>
        public async void UpdateView()
        {
            var cityText = await Interactor.GetSelectedCitiesText();
            if (!string.IsNullOrEmpty(cityText))
            {
                View.SetSelectedCityText(cityText);
            }

            var categories = await Interactor.GetArticleCategoriesDataAsync();
            // Null data leaves both the stored list and the view's categories as they were.
            if (categories.Data != null)
            {
                _categoryList = categories.Data;
                View.SetCategoriesData(categories.Data);
            }

            RestoreCurrentCategory();
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Browse, null);
        }

        public void OnArticleSelect(Article article)
        {
            var dictionary = new Dictionary<string, string>();
            dictionary.Add(Stats.IdArticleEventParemeter, article.Id.ToString());

            QuadeTra.QuadeTraManager.SendStatsForEvent(
                Stats.EventName_Browse_TapOnArticle, Stats.ScreenName_Browse, dictionary);

            Routing.OpenArticleInWebView(article);
        }

        public void OnGoToCitySelectScreenButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button City  -->  [CitySelect]");
            QuadeTra.QuadeTraManager.SendStatsForEvent(
                Stats.EventName_Browse_TapOnCitiesButton, Stats.ScreenName_Browse, null);

            // The save message is sent before routing away, so the saved index is the one in
            // effect before the screen changes.
            SendSaveAppStateMessage();
            Routing.GoToCitySelectScreen();
        }

        public void OnCategoryClick(Category category)
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button Category  -->  [Browse]");
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Browse, null);

            var dictionary = new Dictionary<string, string>();
            dictionary.Add(Stats.IdCategoryEventParemeter, category.Id.ToString());

            QuadeTra.QuadeTraManager.SendStatsForEvent(
                Stats.EventName_Browse_TapOnCategoryButton, Stats.ScreenName_Browse, dictionary);

            // User-driven display passes false, while the restore path in ShowCurrentCategory
            // passes true.
            _currentCategoryIndex = category.Index;
            View.DisplayCategoryList(category, false);
        }

        public void OnSwipeToCategory(Category category)
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("swipe Category  -->  [Browse]");
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Browse, null);

            var dictionary = new Dictionary<string, string>();
            dictionary.Add(Stats.IdCategoryEventParemeter, category.Id.ToString());

            QuadeTra.QuadeTraManager.SendStatsForEvent(
                Stats.EventName_Browse_SwipeListByCategory, Stats.ScreenName_Browse, dictionary);

            _currentCategoryIndex = category.Index;
            View.DisplayCategoryList(category, false);
        }

        public void SetUpMainPresenter(IPresenterMain presenterMain)
        {
            _presenterMain = presenterMain;
        }

        private void SubscribeOnEventBus()
        {
            // Both registrations run the same handler, so a save message from the home presenter
            // or from this presenter stores the index.
            NordaZa.EventBus.Instance.Subscribe<PresenterHome>(this, EventChannel.SaveAppStateBeforeCitySelect, (sender) =>
            {
                SaveCurrentCategory();
            });

            NordaZa.EventBus.Instance.Subscribe<PresenterBrowse>(this, EventChannel.SaveAppStateBeforeCitySelect, (sender) =>
            {
                SaveCurrentCategory();
            });
        }

        private void UnsubscribeOnEventBus()
        {
            NordaZa.EventBus.Instance.Unsubscribe<PresenterHome>(this, EventChannel.SaveAppStateBeforeCitySelect);
            NordaZa.EventBus.Instance.Unsubscribe<PresenterBrowse>(this, EventChannel.SaveAppStateBeforeCitySelect);
        }

        private void SaveCurrentCategory()
        {
            View.SetAppStateCurrentCategory(AppStateName.CurrentBrowseCategoryIndex, _currentCategoryIndex);
            // Removing both subscriptions after the first save means each instance saves its index
            // at most once.
            UnsubscribeOnEventBus();
        }

        private void RestoreCurrentCategory()
        {
            var currentCategory = View.GetAppStateCurrentCategory(AppStateName.CurrentBrowseCategoryIndex);

            // Only a positive stored value is applied and then deleted. Zero or any other
            // non-positive result resets to the first category and leaves the stored entry alone.
            // Example: stored 3 gives index 3 and the entry is deleted, so a later UpdateView with
            // no new save shows index 0.
            if (currentCategory > 0)
            {
                _currentCategoryIndex = currentCategory;
                View.DeleteAppStateCurrentCategory(AppStateName.CurrentBrowseCategoryIndex);
            }
            else
            {
                _currentCategoryIndex = 0;
            }

            ShowCurrentCategory();
        }

        private void ShowCurrentCategory()
        {
            // Guards against no list and against an index past the end; with index 5 and four
            // categories nothing is displayed.
            if (_categoryList != null && _categoryList.Count > _currentCategoryIndex)
            {
                View.DisplayCategoryList(_categoryList[_currentCategoryIndex], true);
            }
        }

        private void SendSaveAppStateMessage()
        {
            NordaZa.EventBus.Instance.Send<PresenterBrowse>(this, EventChannel.SaveAppStateBeforeCitySelect);
        }
    }
}
