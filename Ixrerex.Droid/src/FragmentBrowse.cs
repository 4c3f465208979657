/*
 * Runs the browse screen: a top bar with the selected city and a title, a horizontal strip of
 * category tabs, and a view pager with one article list per category. SetCategoriesData feeds the
 * same list to both the pager adapter and the tab adapter. DisplayCategoryList moves the pager or
 * refreshes the current list. A swipe is reported to the presenter only when the pager settles on
 * a new page, and a flag keeps the pager movement from a tab tap from also being reported as a
 * swipe. Integer app state is kept under each key's name in the default shared preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Droid;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class FragmentBrowse : FragmentBase<PresenterBrowse>, IViewBrowse, ViewPager.IOnPageChangeListener
    {
        const string TitleText = "Przeglądaj 💡";

        IPresenterMain _presenterMain;

        ViewPager _viewPager;

        AdapterBrowse _adapterBrowse;
        AdapterBrowseCategory _adapterBrowseCategories;
        TextView _textSelectedCity;

        LinearLayout _buttonGoToSelectCity;
        RecyclerView _recyclerViewCategory;
        TextView _toolbarTitle;

        public override int LayoutId => Resource.Layout.fragmentBrowse;

        IList<Category> _categories;
        /// <summary>
        /// Page the pager last reported while scrolling; at idle this is the page it settled on.
        /// </summary>
        int _currentCategoryIndex;
        /// <summary>
        /// Category last sent to the presenter as a swipe or shown through DisplayCategoryList.
        /// Settling on a different page triggers a swipe report.
        /// </summary>
        int _lastCategoryIndex;
        /// <summary>
        /// Set by a tab tap so the pager scroll it causes is not reported as a swipe. It is cleared
        /// once the pager reaches the tapped index.
        /// </summary>
        bool _ignoreNextSwipeToCategory;
        int _ignoreNextSwipeToCategoryIndex;

        ISharedPreferences _sharedPreferences;
        ISharedPreferencesEditor _sharedPreferencesEditor;

        public static FragmentBrowse NewInstance(IPresenterMain presenterMain)
        {
            var fragment = new FragmentBrowse();
            fragment._presenterMain = presenterMain;
            
            return fragment;
        }

        /// <summary>
        /// Wires routing, an interactor built with null arguments, and the presenter, then points
        /// the interactor back at the presenter and links the main presenter. The shared
        /// preferences are opened here too, so the app state methods below depend on this having
        /// run.
        /// </summary>
        protected override PresenterBrowse CreateModule()
        {
            var routing = new RoutingBrowse(Activity);
            var interactor = new InteractorBrowse(null, null, null, null);
            var presenter = new PresenterBrowse(interactor, routing, this);
            interactor.Presenter = presenter;

            presenter.SetUpMainPresenter(_presenterMain);

            _sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // One editor is kept and reused for every write.
            _sharedPreferencesEditor = _sharedPreferences.Edit();

            return presenter;
        }

        protected override void SetupComponents()
        {
            SetupTopBarViews();
            SetupCategoriesRecyclerView();

            _viewPager = FragmentView.FindViewById(Resource.Id.viewpagerBrowse) as ViewPager;
            _viewPager.AddOnPageChangeListener(this);
            // The pager's state is not saved with its parent's view hierarchy, so a recreated
            // screen does not restore its page from there.
            _viewPager.SaveFromParentEnabled = false;
        }

        protected override void SetupLogic()
        {

        }

        public void SetSelectedCityText(string selectedCity)
        {
            _textSelectedCity.Text = selectedCity.ReplaceTricity();
        }

        /// <summary>
        /// The first call creates and attaches both adapters, and later calls only hand them the
        /// new list. An offscreen limit of 2 keeps up to two pages on each side of the current one
        /// alive.
        /// </summary>
        public void SetCategoriesData(IList<Category> data)
        {
            _categories = data;

            if (_adapterBrowse == null)
            {
                _adapterBrowse = new AdapterBrowse(ChildFragmentManager, data, Presenter);
                _viewPager.OffscreenPageLimit = 2;
                _viewPager.Adapter = _adapterBrowse;
            } else
            {
                _adapterBrowse.SetCategoryData(data);
            }

            if (_adapterBrowseCategories == null)
            {
                _adapterBrowseCategories = new AdapterBrowseCategory(data, this);
                _recyclerViewCategory.SetAdapter(_adapterBrowseCategories);
            }
            else
            {
                _adapterBrowseCategories.SetCategoryData(data);
            }
        }

        /// <summary>
        /// Does nothing unless reloadListForThisCategory is set, and it uses category.Index as the
        /// pager position. On another page it scrolls there with animation, and on the current page
        /// it sends that list to the top and reloads it. Either way the index becomes the last
        /// reported one, so the settle that follows is not sent as a swipe.
        /// </summary>
        public void DisplayCategoryList(Category category, bool reloadListForThisCategory)
        {
            if (reloadListForThisCategory)
            {
                if (category.Index != _viewPager.CurrentItem)
                {
                    _viewPager.SetCurrentItem(category.Index, true);
                }
                else
                {
                    var fragment = _adapterBrowse.GetFragmentAtIndex(category.Index);
                    fragment?.ScrollToTopAndRefresh();
                }

                _lastCategoryIndex = category.Index;
            }
        }

        public void OnCategoryClick(Category category)
        {
            Presenter.OnCategoryClick(category);
            _ignoreNextSwipeToCategory = true;
            // The ignore applies only until the pager stands at this index.
            _ignoreNextSwipeToCategoryIndex = category.Index;
        }

        /// - Handle changing current category
        public void SetAppStateCurrentCategory(AppStateName key, int value)
        {
            _sharedPreferencesEditor.PutInt(key.ToString(), value);
            // Commit writes synchronously before returning.
            _sharedPreferencesEditor.Commit();
        }

        public int GetAppStateCurrentCategory(AppStateName key)
        {
            // A missing key reads as 0, the first category.
            return _sharedPreferences.GetInt(key.ToString(), 0);
        }

        public void DeleteAppStateCurrentCategory(AppStateName key)
        {
            _sharedPreferencesEditor.Remove(key.ToString()).Commit();
        }

        /// <summary>
        /// When the pager goes idle on a page other than the last reported one, and the index lies
        /// within the list, that category goes to the presenter as a swipe. While a tab tap is
        /// pending, no report is made. Example: a tap on tab 3 from page 0 settles at 3, which
        /// matches the ignore index, so the flag clears and nothing is reported.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
            if (state == ViewPager.ScrollStateIdle && _currentCategoryIndex != _lastCategoryIndex && _categories.Count > _currentCategoryIndex && !_ignoreNextSwipeToCategory)
            {
                Presenter.OnSwipeToCategory(_categories[_currentCategoryIndex]);
                _lastCategoryIndex = _currentCategoryIndex;
            }
            else if (_ignoreNextSwipeToCategory && _ignoreNextSwipeToCategoryIndex == _currentCategoryIndex)
            {
                _ignoreNextSwipeToCategory = false;
                _ignoreNextSwipeToCategoryIndex = -1;
            }
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            // Position is the leftmost visible page during a scroll, which gives the settled page
            // once scrolling stops.
            _currentCategoryIndex = position;
        }

        public void OnPageSelected(int position)
        {
            // The tab highlight and strip position follow the pager for swipes and tab taps alike.
            // Pages selected before the tab adapter exists are skipped.
            if (_adapterBrowseCategories != null)
            {
                _adapterBrowseCategories.SetSelectedCategoryIndex(position);
                _recyclerViewCategory.SmoothScrollToPosition(position);
            }
        }

        void SetupTopBarViews()
        {
            _buttonGoToSelectCity = FragmentView.FindViewById(Resource.Id.buttonCitySelect) as LinearLayout;
            // The listener check stops a second handler from being added if setup runs again on
            // the same view.
            if (!_buttonGoToSelectCity.HasOnClickListeners)
            {
                _buttonGoToSelectCity.Click += (c, e) => { Presenter.OnGoToCitySelectScreenButtonClick(); };
            }

            _textSelectedCity = FragmentView.FindViewById(Resource.Id.textSelectedCity) as TextView;
            _toolbarTitle = FragmentView.FindViewById(Resource.Id.textTopBarTitle) as TextView;
            _toolbarTitle.Text = TitleText;

            if (!_toolbarTitle.HasOnClickListeners)
            {
                // Tapping the title sends the current category's list to the top and reloads it.
                // Before category data arrives, the adapter is null and the tap does nothing.
                _toolbarTitle.Click += (c, e) => {
                    var fragment = _adapterBrowse?.GetFragmentAtIndex(_viewPager.CurrentItem);
                    fragment?.ScrollToTopAndRefresh();
                };
            }
        }

        void SetupCategoriesRecyclerView()
        {
            _recyclerViewCategory = FragmentView.FindViewById(Resource.Id.recyclerArticle) as RecyclerView;

            var layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
            _recyclerViewCategory.SetLayoutManager(layoutManager);
            _recyclerViewCategory.SetClipToPadding(false);
            // With clipping off, the 14 dp left and 16 dp right padding insets the first and last
            // tabs while other tabs still scroll to the edges.
            _recyclerViewCategory.SetPadding(UtilsDimensions.ConvertDpToPixels(Resources, 14), 0, UtilsDimensions.ConvertDpToPixels(Resources, 16), 0);
        }
    }

    public class RoutingBrowse : RoutingBase<IViewBrowse>, IRoutingBrowse
    {
        public RoutingBrowse(Activity activity) : base(activity)
        {

        }

        public void OpenArticleInWebView(Article article)
        {
            Intent intent = new Intent(Activity, typeof(ActivityWebView));
            // A fixed query parameter is appended to the article URL before it is handed to the
            // web view activity.
            intent.PutExtra(ActivityWebView.WEBVIEW_URL_BUNDLE, article.Url + "?aplikacja=android");
            Activity.StartActivity(intent);
            // The new screen slides in, and 0 gives this screen no exit animation.
            Activity.OverridePendingTransition(Resource.Animation.slide_in_fade_in, 0);
        }

        public void GoToCitySelectScreen()
        {
            Intent intent = new Intent(Activity, typeof(ActivityCitySelect));
            Activity.StartActivity(intent);
        }
    }
}
