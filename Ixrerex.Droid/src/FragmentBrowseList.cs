/*
 * Shows one category's articles in a vertical list with pull-to-refresh and separate views for
 * errors, lost connection and empty results. The presenter sets which of these are visible through
 * the Show methods and supplies articles through SetArticlesData. The fragment passes refresh
 * requests, article taps and the visible cell index from scrolling back to the presenter. The
 * category and browse presenter come from NewInstance, or after the system recreates the fragment,
 * from the arguments bundle and the parent browse screen.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Ixrerex.Droid;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Ixrerex.Logic;
using Ixrerex.DataSource;
using System.Collections.Generic;
using Android.OS;
using Newtonsoft.Json;

namespace Ixrerex.Droid
{
    public class FragmentBrowseList : FragmentBase<PresenterBrowseList>, IViewBrowseList, SwipeRefreshLayout.IOnRefreshListener
    {
        const string CategoryBundle = "CATEGORY_BUNDLE";
        const string NoDataDescriptionText = "Brak wiadomości z tej kategorii.\nPrzeglądaj inne kategorie 🙏";
        /// <summary>
        /// Nothing reads this or the next constant.
        /// </summary>
        const int MaxIndexToSmoothScroll = 20;
        const int CellIndexToSmoothScroll = 4;

        IPresenterBrowse _presenterBrowse;
        Category _category;

        RecyclerView _recyclerView;
        AdapterBrowseList _adapter;
        SwipeRefreshLayout _swipeRefresh;
        
        LinearLayout _errorView;
        Button _refreshError;

        LinearLayout _noConnectionView;
        LinearLayout _noDataView;
        Button _refreshNoConnection;

        /// <summary>
        /// Reports to the presenter when the visible item changes as the list scrolls.
        /// </summary>
        RecyclerViewScrollListener _recyclerScrollListener;
        public override int LayoutId => Resource.Layout.fragmentBrowseList;

        /// <summary>
        /// Presenter and category are set directly; the category also goes into the arguments, so
        /// a fragment the system recreates gets it back there and the presenter from the browse
        /// screen that holds it.
        /// </summary>
        public static FragmentBrowseList NewInstance(IPresenterBrowse presenterBrowse, Category category)
        {
            var fragment = new FragmentBrowseList();
            fragment._presenterBrowse = presenterBrowse;
            fragment._category = category;
            fragment.Arguments = new Bundle();
            fragment.Arguments.PutString(CategoryBundle, JsonConvert.SerializeObject(category));

            return fragment;
        }

        /// <summary>
        /// Wires routing, an interactor built with null arguments, and the presenter, then restores
        /// whatever NewInstance could not supply. The category comes back from the JSON in the
        /// arguments, which NewInstance always sets.
        /// </summary>
        protected override PresenterBrowseList CreateModule()
        {
            var routing = new RoutingBrowseList(Activity);
            var interactor = new InteractorBrowseList(null, null, null, null, null, null, null, null);
            var presenter = new PresenterBrowseList(interactor, routing, this);
            interactor.Presenter = presenter;

            _category = _category ?? JsonConvert.DeserializeObject<Category>(Arguments.GetString(CategoryBundle));
            // When the parent is not a FragmentBrowse, the presenter stays null and a null is
            // passed on.
            _presenterBrowse = _presenterBrowse ?? (ParentFragment as FragmentBrowse)?.Presenter;
            presenter.SetCategory(_category);
            presenter.SetPresenterBrowse(_presenterBrowse);

            return presenter;
        }

        protected override void SetupComponents()
        {
            SetupModalViews();
            SetupRecyclerView();
        }

        protected override void SetupLogic()
        {

        }

        /// <summary>
        /// The first call creates and attaches the adapter, and later calls hand the new list to
        /// that same adapter.
        /// </summary>
        public void SetArticlesData(IList<Article> data)
        {
            if (_adapter == null)
            {
                _adapter = new AdapterBrowseList(data, this);
                _recyclerView.SetAdapter(_adapter);
            }
            else
            {
                _adapter.SetArticles(data);
            }
        }

        public void ShowNoConnectionView(bool visible)
        {
            _noConnectionView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowErrorView(bool visible)
        {
            _errorView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The list and its refresh wrapper are hidden together, so pull-to-refresh is not
        /// available while another view shows.
        /// </summary>
        public void ShowListView(bool visible)
        {
            _recyclerView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            _swipeRefresh.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowNoDataView(bool visible)
        {
            _noDataView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Loading shows only as the pull-to-refresh spinner.
        /// </summary>
        public void ShowLoadingView(bool visible)
        {
            _swipeRefresh.Refreshing = visible;
        }

        public void OnArticleSelected(Article article)
        {
            Presenter.OnArticleSelect(article);
        }

        public void IsLastPage(bool isLast)
        {
        }

        /// <summary>
        /// Always jumps to the first item without animation, whatever the flag says.
        /// </summary>
        public void ScrollListToBeginning(bool animated = false)
        {
            _recyclerView.ScrollToPosition(0);
        }

        /// <summary>
        /// The list jumps back to its first article and loads again from the first page.
        /// </summary>
        public void ScrollToTopAndRefresh()
        {
            ScrollListToBeginning();
            Presenter.OnRefreshRequested();
        }

        /// <summary>
        /// Called through the refresh listener registered in SetupRecyclerView.
        /// </summary>
        public void OnRefresh()
        {
            Presenter.OnRefreshRequested();
        }

        /// <summary>
        /// The base teardown runs before the presenter is told.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Presenter.WillDestroy();
        }

        void SetupModalViews()
        {
            _errorView = FragmentView.FindViewById(Resource.Id.errorView) as LinearLayout;
            _noConnectionView = FragmentView.FindViewById(Resource.Id.noConnectionView) as LinearLayout;
            _noDataView = FragmentView.FindViewById(Resource.Id.noDataView) as LinearLayout;
            
            var descriptionNoData = _noDataView.FindViewById<TextView>(Resource.Id.noDataDescription);
            descriptionNoData.Text = NoDataDescriptionText;
            
            _refreshError = _errorView.FindViewById(Resource.Id.refreshError) as Button;
            _refreshNoConnection = _noConnectionView.FindViewById(Resource.Id.refreshNoConnection) as Button;

            // Both retry buttons send the same request as a pull-to-refresh.
            _refreshError.Click += (c, e) => { Presenter.OnRefreshRequested(); };
            _refreshNoConnection.Click += (c, e) => { Presenter.OnRefreshRequested(); };
        }

        void SetupRecyclerView()
        {
            _recyclerView = FragmentView.FindViewById(Resource.Id.recyclerArticle) as RecyclerView;

            var layoutManager = new LinearLayoutManager(Context);
            _recyclerView.SetLayoutManager(layoutManager);

            _swipeRefresh = FragmentView.FindViewById(Resource.Id.swipeRefresh) as SwipeRefreshLayout;
            // The fragment itself is the refresh listener, and its OnRefresh asks the presenter to
            // reload.
            _swipeRefresh.SetOnRefreshListener(this);
            _swipeRefresh.SetColorSchemeResources(new int[] { Resource.Color.main_color });
            // A pull gesture is also raised as the Refresh event and reported as OnSwipeRefresh.
            _swipeRefresh.Refresh += (sender, e) => { Presenter.OnSwipeRefresh(); };

            _recyclerScrollListener = new RecyclerViewScrollListener(_recyclerView);
            // Each change of the first visible item reports its index, while the scroll offset is
            // not passed on.
            _recyclerScrollListener.OnVisibleItemChanged((newVisibleItem, scrollY) =>
            {
                Presenter.OnScrollToCellIndex(newVisibleItem);
            });

            _recyclerView.AddOnScrollListener(_recyclerScrollListener);
        }
    }

    public class RoutingBrowseList : RoutingBase<IViewBrowseList>, IRoutingBrowseList
    {
        public RoutingBrowseList(Activity activity) : base(activity)
        {

        }
    }
}
