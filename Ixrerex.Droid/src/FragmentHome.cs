/*
 * Builds the home screen, where articles appear as swipeable cards in a ViewPager with an
 * indicator, and passes every user action on to a presenter. The presenter and its routing and
 * interactor are built in CreateModule. The presenter drives the screen back through
 * SetArticleData and the Show* methods. Page callbacks report each card to the presenter as
 * displayed, read or stopped, and refresh the neighbouring card fragments. The same file holds
 * DragToClose, a FrameLayout whose ViewDragHelper and DragHelperCallback let the user drag a
 * container down to dismiss the hosting Activity, fading the background and status bar as it
 * moves.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Support.V4.Content;
using Ixrerex.Logic;
using Ixrerex.DataSource;
using Java.Util;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Animation;
using Com.Airbnb.Lottie;
using Android.Views.Animations;
using Android.Util;
using Android.Support.Design.Widget;
using Android.Support.V4.Graphics.Drawable;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Support.V4.View.Animation;
using Android.Content.PM;
using Plugin.Permissions.Abstractions;
using NordaZa;
using AT.Markushi.UI;
using Color = Android.Graphics.Color;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Serves as the view for PresenterHome and handles ViewPager page changes; the instance is
    /// also handed to the indicator in SetupViewPager.
    /// </summary>
    public class FragmentHome : FragmentBase<PresenterHome>, IViewHome, ViewPager.IOnPageChangeListener
    {
        #region Constants
        public override int LayoutId => Resource.Layout.FragmentHome;
        #endregion Constants

        #region Private fields
        private const string TitleText = "Najnowsze 🔥";
        /// <summary>
        /// The list last passed to SetArticleData. The page callbacks index it by pager position,
        /// so it must match what the adapter shows. OnPageSelected guards against null and empty;
        /// OnPageScrolled expects data to be set before any scrolling.
        /// </summary>
        private IList<Article> _data;
        private TextView _textSelectedCity;
        private LinearLayout _buttonGoToSelectCity;
        private TextView _toolbarTitle;
        private ViewPager _viewPager;
        private AdapterHome _adapter;
        /// <summary>
        /// Set only through NewInstance and handed to the presenter in CreateModule, so create the
        /// fragment with NewInstance.
        /// </summary>
        private IPresenterMain _presenterMain;
        private ArticleHomeIndicator _indicator;
        #endregion Private fields

        #region UI Elements
        private LinearLayout _wrapperArticles;
        private LinearLayout _wrapperProgress;
        private LinearLayout _errorView, _noConnectionView, _noDataView;
        private Button _refreshError, _refreshNoConnection;
        private LottieAnimationView _loaderAnimationView;
        private IMenuItem _menuHomeItem;
        #endregion UI Elements

        #region Methods

        #region Creation
        /// <summary>
        /// Stores the main presenter directly on the instance, where CreateModule reads it later.
        /// </summary>
        public static FragmentHome NewInstance(IPresenterMain presenterMain)
        {
            var frag = new FragmentHome();
            frag._presenterMain = presenterMain;
            return frag;
        }

        /// <summary>
        /// Builds the routing, interactor and presenter. The routing is bound to the hosting
        /// Activity, and this fragment becomes the presenter's view.
        /// </summary>
        protected override PresenterHome CreateModule()
        {
            //Routing & Interactor & Presenter
            var routing = new RoutingHome(Activity);
            var interactor = new InteractorHome(null, null, null, null, null, null, null, null, null);
            var presenter = new PresenterHome(interactor, routing, this);
            // The presenter takes the interactor in its constructor, so the interactor's
            // back-reference can only be set after the presenter exists.
            interactor.Presenter = presenter;
            presenter.SetUpMainPresenter(_presenterMain);
            return presenter;
        }

        /// <summary>
        /// Finds and wires every view from FragmentView. The click handlers added here call
        /// Presenter only when they fire.
        /// </summary>
        protected override void SetupComponents()
        {
            //Main Components
            SetupViewPager();
            SetupModalViews();
            SetupTopBarViews();

            //Views
            _wrapperArticles = FragmentView.FindViewById(Resource.Id.WrapperArticles) as LinearLayout;
            _wrapperProgress = FragmentView.FindViewById(Resource.Id.WrapperProgress) as LinearLayout;

            //Lottie
            _loaderAnimationView = FragmentView.FindViewById<LottieAnimationView>(Resource.Id.animationView);
            // The loader animation comes from an asset and repeats without end; ShowLoadingView
            // starts and cancels it.
            _loaderAnimationView.SetAnimation("animations/cards_loader.json");
            _loaderAnimationView.RepeatCount = ValueAnimator.Infinite;

            // Requires the host to be ActivityMain: with any other host the as-cast yields null
            // and this line throws. The first navigation item is disabled while loading is shown.
            _menuHomeItem = (Activity as ActivityMain)._navigationView.Menu.GetItem(0);

            //BackgroundState
            EventBus.Instance.Subscribe<IxrerexApplication>(this, EventChannel.GoToBackgroundMode, (sender) =>
            {
                Presenter.GoToBackgroundMode();
            });

            EventBus.Instance.Subscribe<IxrerexApplication>(this, EventChannel.BackFromBackgroundMode, (sender) =>
            {
                Presenter.BackFromBackgroundMode();
            });
        }

        protected override void SetupLogic()
        {

        }

        /// <summary>
        /// Removes both background-mode subscriptions so the bus stops calling into the presenter
        /// of a destroyed fragment.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            EventBus.Instance.Unsubscribe<IxrerexApplication>(this, EventChannel.GoToBackgroundMode);
            EventBus.Instance.Unsubscribe<IxrerexApplication>(this, EventChannel.BackFromBackgroundMode);
        }

        #endregion Creation

        #region IView

        /// <summary>
        /// Returns the Android-specific part of the version check, or null when there is no version
        /// check.
        /// </summary>
        public VersionCheckDetails GetVersionCheckDetails(VersionCheck versionCheck)
        {
            if (versionCheck == null) return null;
            return versionCheck.Android;
        }

        /// <summary>
        /// Reads the versionName of this app's own package from the PackageManager, with no extra
        /// flags.
        /// </summary>
        public string GetAppVersionName()
        {
            PackageManager manager = Activity.PackageManager;
            PackageInfo info = manager.GetPackageInfo(Activity.PackageName, 0);
            return info.VersionName;
        }

        /// <summary>
        /// The integer version code is returned as its decimal string; for example, 42 becomes
        /// "42".
        /// </summary>
        public string GetAppVersionCode()
        {
            PackageManager manager = Activity.PackageManager;
            PackageInfo info = manager.GetPackageInfo(Activity.PackageName, 0);
            return info.VersionCode.ToString();
        }

        /// <summary>
        /// Does nothing while the fragment is not attached, so data that arrives after detaching
        /// never touches the views. The indicator gets the same list as the adapter.
        /// </summary>
        public void SetArticleData(IList<Article> data, int numberOfNewArticles, string title, bool reloadCollection)
        {
            if (IsAdded)
            {
                _data = data;

                // A reloaded collection gets a new adapter, because the adapter keeps the card
                // fragments it made; a plain count refresh feeds the same adapter new data.
                if (_adapter == null || reloadCollection)
                {
                    _adapter = new AdapterHome(ChildFragmentManager, _data, title, this);
                    _viewPager.Adapter = _adapter;
                }
                else
                {
                    _adapter.SetArticleData(_data, title);
                }

                // The indicator is found in SetupViewPager; this check covers a call made before
                // that setup.
                if (_indicator != null)
                {
                    _indicator.SetArticlesData(_data);
                }
            }

        }

        public void SetSelectedCityText(string selectedCity)
        {
            _textSelectedCity.Text = selectedCity.ReplaceTricity();
        }
        /// <summary>
        /// These toggles use Gone rather than Invisible, so a hidden view takes no layout space.
        /// </summary>
        public void ShowNoConnectionView(bool visible)
        {
            _noConnectionView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowErrorView(bool visible)
        {
            _errorView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowArticleView(bool visible)
        {
            _wrapperArticles.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// While loading, the home menu item is disabled and the looping loader plays. Hiding
        /// undoes each step and cancels the infinite animation instead of leaving it running.
        /// </summary>
        public void ShowLoadingView(bool visible)
        {
            if (visible == true)
            {
                _menuHomeItem.SetEnabled(false);
                _loaderAnimationView.PlayAnimation();
                _wrapperProgress.Visibility = ViewStates.Visible;
            }
            else
            {
                _loaderAnimationView.CancelAnimation();
                _wrapperProgress.Visibility = ViewStates.Gone;
                _menuHomeItem.SetEnabled(true);
            }
        }

        public void ShowNoDataView(bool visible)
        {
            _noDataView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// From page 4 or later, an animated scroll first jumps to page 4 without animation, so the
        /// smooth scroll back crosses at most four pages. For example, from page 20 it jumps to 4
        /// and then slides to 0. Without animation, only the later SetCurrentItem call moves the
        /// pager. The indicator is then reset to its origin and a redraw is posted.
        /// </summary>
        public void ScrollArticlesToBeginning(bool animated)
        {
            if (animated)
            {
                if (_viewPager.CurrentItem >= 4)
                {
                    _viewPager.SetCurrentItem(4, false);
                }

                _viewPager.SetCurrentItem(0, true);
            }

            _viewPager.SetCurrentItem(0, animated);

            _indicator.ScrollTo(0, 0);

            _viewPager.PostInvalidate();
        }

        public void CheckNotificationAcceptedStatus()
        {
        }
        #endregion IView

        #region Events methods
        /// <summary>
        /// Each handler here forwards the event to the presenter unchanged.
        /// </summary>
        public void OnRefreshButtonClick()
        {
            Presenter.OnRefreshButtonClick();
        }

        public void OnArticleSelect(Article article)
        {
            Presenter.OnArticleSelect(article);
        }

        public void OnReadButtonClick(Article article)
        {
            Presenter.OnReadButtonClick(article);
        }

        public void OnArticleCardDisplayed(Article article)
        {
            Presenter.OnArticleCardDisplayed(article);
        }

        public void OnArticleCardReaded(Article article)
        {
            Presenter.OnArticleCardReaded(article);
        }

        public void OnArticleCardStopped(Article article)
        {
            Presenter.OnArticleCardStopped(article);
        }

        public void OnNewestButtonClick()
        {
            Presenter.OnNewestButtonClick();
        }

        public void OnBackToFirstArticleAnimationEnded()
        {
            Presenter.OnBackToFirstArticleAnimationEnded();
        }

        public void OnSettingsButtonClick()
        {
            Presenter.OnSettingsButtonClick();
        }

        #endregion Events methods

        #region Pager On Change methods

        public void OnPageScrollStateChanged(int state)
        {

        }

        /// <summary>
        /// Position is the leftmost visible page. When the offset is within 0.1 of a page edge, the
        /// article before that page counts as read, once, because IsMarkedAsReaded is checked
        /// first. For example, position 3 at offset 0.95 reports _data[2]. Every scroll callback at
        /// position 0 also reports the return-to-first animation as ended.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (positionOffset < 0.1f || positionOffset > 0.9f)
            {
                var prev = position - 1;
                if (prev >= 0 && !_data[prev].IsMarkedAsReaded)
                {
                    Presenter.OnArticleCardReaded(_data[prev]);
                }
            }

            if (position == 0)
            {
                OnBackToFirstArticleAnimationEnded();
            }
        }

        /// <summary>
        /// Runs only when there is data. Page k is treated as article k-1. For example, selecting
        /// page 3 reports _data[2] as displayed (only if not yet marked) and as stopped, refreshes
        /// the page-2 card with _data[1], and refreshes the page-4 card with _data[3]. The
        /// presenter then hears of the swipe.
        /// </summary>
        public void OnPageSelected(int position)
        {
            if (_data != null && _data.Count > 0)
            {
                if (IsAdded)
                {
                    // Padding values are in dp and converted to pixels for the current screen
                    // density.
                    int paddingHorizontalSmall = UtilsDimensions.ConvertDpToPixels(Resources, 40);
                    if (position == 0)
                    {
                        // Page 0 gets asymmetric padding (16 dp left, 56 dp right), and every
                        // other page gets 40 dp on both sides. The padding is reset only when the
                        // left padding differs, which avoids a needless relayout on every
                        // selection.
                        if (_viewPager.PaddingLeft != UtilsDimensions.ConvertDpToPixels(Resources, 16))
                        {
                            _viewPager.SetPadding(UtilsDimensions.ConvertDpToPixels(Resources, 16), UtilsDimensions.ConvertDpToPixels(Resources, 12), UtilsDimensions.ConvertDpToPixels(Resources, 56), UtilsDimensions.ConvertDpToPixels(Resources, 16));
                        }
                    }
                    else if (_viewPager.PaddingLeft != paddingHorizontalSmall)
                    {
                        _viewPager.SetPadding(paddingHorizontalSmall, UtilsDimensions.ConvertDpToPixels(Resources, 12), paddingHorizontalSmall, UtilsDimensions.ConvertDpToPixels(Resources, 16));
                    }
                }

                if ((position - 1) >= 0)
                {
                    if (!_data[position - 1].IsMarkedAsDisplayed)
                    {
                        Presenter.OnArticleCardDisplayed(_data[position - 1]);
                        // The indicator is updated only the first time the article is reported as
                        // displayed.
                        _indicator.UpdateIndicatorAtPosition(position);
                    }
                    Presenter.OnArticleCardStopped(_data[position - 1]);
                }

                if ((position - 2) >= 0)
                {
                    // The direct cast throws if the adapter holds some other fragment type at this
                    // page. A null result skips a page the adapter has no fragment for.
                    FragmentArticleCard fragmentCard = (FragmentArticleCard)_adapter.GetFragmentAtPosition(position - 1);

                    if (fragmentCard != null)
                    {

                        fragmentCard.UpdateView(_data[position - 2]);

                    }
                }

                if ((position + 1) < _data.Count)
                {
                    FragmentArticleCard fragmentCard = (FragmentArticleCard)_adapter.GetFragmentAtPosition(position + 1);

                    if (fragmentCard != null)
                    {
                        fragmentCard.UpdateView(_data[position]);
                    }
                }

                Presenter.OnArticleSwipe();
            }
        }
        #endregion Events method

        #region Private methods
        /// <summary>
        /// A page limit of 1 keeps only one page alive on each side, which is why OnPageSelected
        /// refreshes just the two neighbours. With SaveFromParentEnabled off, the pager's state is
        /// not saved or restored along with its parent's.
        /// </summary>
        private void SetupViewPager()
        {
            _viewPager = FragmentView.FindViewById(Resource.Id.ViewPager) as ViewPager;

            _viewPager.OffscreenPageLimit = 1;

            _viewPager.SaveFromParentEnabled = false;

            _indicator = FragmentView.FindViewById(Resource.Id.indicator) as ArticleHomeIndicator;
            _indicator.SetViewPager(_viewPager, this);
        }

        /// <summary>
        /// Both wrappers contain a button with the same ButtonRefresh id, so each is looked up
        /// inside its own wrapper instead of in FragmentView. Both buttons trigger the same
        /// refresh.
        /// </summary>
        private void SetupModalViews()
        {
            _errorView = FragmentView.FindViewById(Resource.Id.WrapperErrorView) as LinearLayout;
            _noConnectionView = FragmentView.FindViewById(Resource.Id.WrapperNoConnectionView) as LinearLayout;

            _noDataView = FragmentView.FindViewById(Resource.Id.WrapperNoDataView) as LinearLayout;

            _refreshError = _errorView.FindViewById(Resource.Id.ButtonRefresh) as Button;
            _refreshNoConnection = _noConnectionView.FindViewById(Resource.Id.ButtonRefresh) as Button;

            _refreshError.Click += (c, e) =>
            {
                Presenter.OnRefreshButtonClick();
            };

            _refreshNoConnection.Click += (c, e) =>
            {
                Presenter.OnRefreshButtonClick();
            };
        }

        /// <summary>
        /// The HasOnClickListeners checks stop a second handler from being added if this setup runs
        /// again on the same views.
        /// </summary>
        private void SetupTopBarViews()
        {
            _toolbarTitle = FragmentView.FindViewById(Resource.Id.TextViewTitle) as TextView;

            _toolbarTitle.Text = TitleText;

            if (!_toolbarTitle.HasOnClickListeners)
            {
                _toolbarTitle.Click += (c, e) =>
                {
                    Presenter.OnNewestButtonClick();
                };
            }


            _buttonGoToSelectCity = FragmentView.FindViewById(Resource.Id.ButtonGoToSelectCity) as LinearLayout;


            if (!_buttonGoToSelectCity.HasOnClickListeners)
            {
                _buttonGoToSelectCity.Click += (c, e) =>
                {
                    Presenter.OnGoToCitySelectScreenButtonClick();
                };
            }

            _textSelectedCity = FragmentView.FindViewById(Resource.Id.TextSelectedCity) as TextView;
        }

        #endregion Private methods

        #endregion Methods


    }


    /// <summary>
    /// Tracks the container's current top from every position change. On release it decides whether
    /// to settle closed (at the draggable range) or open (at 0). When movement stops exactly at the
    /// range, it asks DragToClose to close the Activity.
    /// </summary>
    public class DragHelperCallback : ViewDragHelper.Callback
    {
        private DragToClose dragToClose;
        private View draggableContainer;
        private int topBorderDraggableContainer;
        private int lastDraggingState;

        public DragHelperCallback(DragToClose dragToClose, View draggableContainer)
        {
            this.dragToClose = dragToClose;
            this.draggableContainer = draggableContainer;
            this.lastDraggingState = ViewDragHelper.StateIdle;
        }

        /// <summary>
        /// Repeated states are ignored. Going from dragging or settling to idle with the top at the
        /// full range means the container came to rest closed; this also covers the settle started
        /// by CloseDraggableContainer. The state is stored last so the next call compares against
        /// it.
        /// </summary>
        public override void OnViewDragStateChanged(int state)
        {
            if (state == lastDraggingState) return;

            if ((lastDraggingState == ViewDragHelper.StateDragging ||
                lastDraggingState == ViewDragHelper.StateSettling) &&
                    state == ViewDragHelper.StateIdle)
            {

                // the view stopped from moving.
                if (topBorderDraggableContainer == dragToClose.GetDraggableRange())
                {
                    dragToClose.CloseActivity();
                }

            }

            if (state == ViewDragHelper.StateDragging)
            {
                dragToClose.OnStartDraggingView();
            }

            lastDraggingState = state;
        }

        /// <summary>
        /// Each movement records the new top and fades the background to match.
        /// </summary>
        public override void OnViewPositionChanged(View changedView, int left, int top, int dx, int dy)
        {
            topBorderDraggableContainer = top;
            dragToClose.ChangeDragViewViewAlpha();
        }

        /// <summary>
        /// Does nothing when released at the top or already at or beyond the range. A downward
        /// fling faster than 800 px/s closes. Otherwise the container closes only when it is past
        /// half the range: with a range of 1600, a slow release at 900 (past 800) settles to 1600,
        /// and a release at 500 settles back to 0.
        /// </summary>
        public override void OnViewReleased(View releasedChild, float xvel, float yvel)
        {
            if (topBorderDraggableContainer == 0 || topBorderDraggableContainer >= dragToClose.GetDraggableRange()) return;

            var mustToClose = false;

            if (yvel > DragToClose.SpeedTresholdToClose)
            {
                mustToClose = true;
            }
            else
            {
                var finalPosition = (int)(dragToClose.GetDraggableRange() * DragToClose.HeightTresholdToClose);
                if (topBorderDraggableContainer > finalPosition)
                {
                    mustToClose = true;
                }
            }

            var topPosition = mustToClose ? dragToClose.GetDraggableRange() : 0;

            dragToClose.SmoothScrollToY(topPosition);
        }

        /// <summary>
        /// The drag range equals this layout's height.
        /// </summary>
        public override int GetViewVerticalDragRange(View child)
        {
            return dragToClose.GetDraggableRange();
        }

        /// <summary>
        /// Only the configured container can be captured; other children never drag.
        /// </summary>
        public override bool TryCaptureView(View child, int pointerId)
        {
            return child.Equals(draggableContainer);
        }

        /// <summary>
        /// Returns the child's current left, which blocks any horizontal movement.
        /// </summary>
        public override int ClampViewPositionHorizontal(View child, int left, int dx)
        {
            return child.Left;
        }

        /// <summary>
        /// Keeps the top between PaddingTop and the range. With padding 0 and a range of 1600, a
        /// top of -30 becomes 0 and 1700 becomes 1600.
        /// </summary>
        public override int ClampViewPositionVertical(View child, int top, int dy)
        {
            var topBorder = dragToClose.PaddingTop;
            var draggableRange = dragToClose.GetDraggableRange();
            return Math.Min(Math.Max(top, topBorder), draggableRange);
        }
    }


    /// <summary>
    /// The draggableView and draggableContainer ids come from XML attributes and are required. The
    /// vertical range follows the layout height, and dismissing calls the listener and, by default,
    /// finishes the Activity.
    /// </summary>
    public class DragToClose : FrameLayout
    {
        /// <summary>
        /// The sensitivity scales the touch slop of ViewDragHelper. The speed threshold is a
        /// release velocity in pixels per second, and the height threshold is a fraction of the
        /// draggable range.
        /// </summary>
        public const float DragSensivity = 1f;
        public const float SpeedTresholdToClose = 800f;
        public const float HeightTresholdToClose = 0.5f;

        private int draggableContainerId;
        private int draggableViewId;

        private View draggableContainer;
        private View draggableView;
        private ViewGroup backgroundContainer;

        /// <summary>
        /// The container's offsets as recorded at inflation time, before any layout pass;
        /// OpenDraggableContainer slides back to them.
        /// </summary>
        private int draggableContainerTop;
        private int draggableContainerLeft;

        private ViewDragHelper viewDragHelper;
        private IDragListener onDragListener;

        /// <summary>
        /// Set to the layout height in OnSizeChanged, and 0 before the first size change.
        /// </summary>
        private int verticalDraggableRange;

        private bool closeOnClick;
        private bool finishActivity = true;
        /// <summary>
        /// Set with the background container through SetDynamicBackgroundContainer. Both must be
        /// set before the first drag movement, because ChangeDragViewViewAlpha uses them.
        /// </summary>
        private Window _window;

        /// <summary>
        /// Constructor used by the Xamarin runtime for an existing Java object.
        /// </summary>
        protected DragToClose(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads no attributes, so both ids stay 0 unless the setters change them.
        /// </summary>
        public DragToClose(Context context) : base(context)
        {
        }

        public DragToClose(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitializeAttributes(attrs);
        }

        public DragToClose(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitializeAttributes(attrs);
        }

        public DragToClose(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitializeAttributes(attrs);
        }

        /// <summary>
        /// Child views exist only after inflation, so they are looked up here. The drag helper is
        /// created after the lookup because its callback needs the container.
        /// </summary>
        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            InitViews();
            InitViewDragHelper();
        }

        protected override void OnSizeChanged(int w, int h, int oldW, int oldH)
        {
            base.OnSizeChanged(w, h, oldW, oldH);

            this.verticalDraggableRange = h;
        }

        /// <summary>
        /// Up and Cancel end any drag in progress. Other events let the helper decide whether to
        /// take over the gesture, with the base class as the fallback.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            var interceptTouch = false;            

            if (e.Action == MotionEventActions.Cancel || e.Action == MotionEventActions.Up)
            {
                // abort current drag for this dragHelper
                viewDragHelper.Cancel();
            }
            else
            {
                interceptTouch = viewDragHelper.ShouldInterceptTouchEvent(e);
            }

            return interceptTouch || base.OnInterceptTouchEvent(e);
        }

        /// <summary>
        /// Every event goes to the helper. The event counts as consumed only when it falls inside
        /// draggableView.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // send events to the ViewDragHelper
            viewDragHelper.ProcessTouchEvent(e);

            return IsViewTouched(this.draggableView, (int)e.GetX(), (int)e.GetY());     
        }

        /// <summary>
        /// While the helper is still settling, another animation frame is requested, which drives
        /// the slides started by SmoothSlideViewTo and SettleCapturedViewAt.
        /// </summary>
        public override void ComputeScroll()
        {
            var settling = viewDragHelper.ContinueSettling(true);
            if (settling)
            {
                ViewCompat.PostInvalidateOnAnimation(this);
            }
        }

        public int GetDraggableViewId()
        {
            return this.draggableViewId;
        }
        /// <summary>
        /// These setters only store the id and request a relayout; the views found by InitViews are
        /// not looked up again.
        /// </summary>
        public void SetDraggableViewId(int draggableViewId)
        {
            this.draggableViewId = draggableViewId;
            this.Invalidate();
            this.RequestLayout();
        }

        public int GetDraggableContainerId()
        {
            return this.draggableContainerId;
        }
        public void SetDraggableContainerId(int draggableContainerId)
        {
            this.draggableContainerId = draggableContainerId;
            this.Invalidate();
            this.RequestLayout();
        }

        public void SetDynamicBackgroundContainer(ViewGroup backgroundContainer, Window window)
        {
            this.backgroundContainer = backgroundContainer;
            _window = window;
        }

        public bool IsFinishActivity()
        {
            return this.finishActivity;
        }

        public void SetFinishActivity(bool finishActivity)
        {
            this.finishActivity = finishActivity;
        }

        public bool IsCloseOnClick()
        {
            return this.closeOnClick;
        }
        /// <summary>
        /// Needs draggableView, so call this only after inflation. Turning it on adds the close
        /// handler only if the view has no click listener yet; turning it off clears any listener.
        /// </summary>
        public void SetCloseOnClick(bool closeOnClick)
        {
            if (closeOnClick)
            {
                InitOnClickListener(this.draggableView);
            }
            else
            {
                this.draggableView.SetOnClickListener(null);
            }
            this.closeOnClick = closeOnClick;
        }

        public void SetDragListener(IDragListener listener)
        {
            this.onDragListener = listener;
        }

        /// <summary>
        /// Slides the container down to the full range. When the settle ends, the callback's state
        /// change closes the Activity.
        /// </summary>
        public void CloseDraggableContainer()
        {
            SlideViewTo(this.draggableContainer, this.PaddingLeft + this.draggableContainerLeft, this.GetDraggableRange());
        }

        public void OpenDraggableContainer()
        {

            SlideViewTo(this.draggableContainer, this.PaddingLeft + this.draggableContainerLeft, this.PaddingTop + this.draggableContainerTop);
        }

        public void OnStartDraggingView()
        {

            if (this.onDragListener != null)
            {
                this.onDragListener.OnStartDraggingView();
            }
        }

        public int GetDraggableRange()
        {
            return this.verticalDraggableRange;
        }

        /// <summary>
        /// The listener is told first. Finishing requires Context to be an Activity, or the cast
        /// throws; the Activity closes with no transition animation.
        /// </summary>
        public void CloseActivity()
        {
            if (this.onDragListener != null)
            {
                this.onDragListener.OnViewClosed();
            }
            if (finishActivity)
            {
                var activity = (Activity)this.Context;
                activity.Finish();
                activity.OverridePendingTransition(0, 0);
            }
        }

        /// <summary>
        /// The alpha falls from 230 to 0 as the container moves down. With a height of 1600 and a
        /// top of 400, the offset is 0.25 and the alpha is 172; a negative result is clamped to 0.
        /// The same colour goes to the background and the status bar.
        /// </summary>
        public void ChangeDragViewViewAlpha()
        {
            var alpha = (int)(230 * (1f - GetVerticalDragOffset()));
            var color = Color.ParseColor("#e6000000");
            color.A = alpha >= 0 ? (byte)alpha : (byte)0;

            backgroundContainer.SetBackgroundColor(color);
            _window.SetStatusBarColor(color);
        }

        /// <summary>
        /// SettleCapturedViewAt is valid only while a released view is being handled, as in
        /// OnViewReleased. The target x is PaddingLeft, so it does not include the container's own
        /// left offset.
        /// </summary>
        public void SmoothScrollToY(int settleDestY)
        {
            if (viewDragHelper.SettleCapturedViewAt(this.PaddingLeft, settleDestY))
            {
                ViewCompat.PostInvalidateOnAnimation(this);
            }
        }

        #region private methods

        /// <summary>
        /// Throws when either required id is missing. Recycle sits in finally so the styled
        /// attributes are released even when that exception is thrown.
        /// </summary>
        private void InitializeAttributes(IAttributeSet attrs)
        {
            var styledAttrs = this.Context.Theme.ObtainStyledAttributes(
                attrs, Resource.Styleable.DragToClose, 0, 0);

            try
            {
                this.draggableViewId = styledAttrs.GetResourceId(Resource.Styleable.DragToClose_draggableView, -1);
                this.draggableContainerId = styledAttrs.GetResourceId(Resource.Styleable.DragToClose_draggableContainer, -1);
                this.finishActivity = styledAttrs.GetBoolean(Resource.Styleable.DragToClose_finishActivity, true);
                this.closeOnClick = styledAttrs.GetBoolean(Resource.Styleable.DragToClose_closeOnClick, false);

                if (this.draggableViewId == -1 || this.draggableContainerId == -1)
                {
                    throw new Exception("draggableView and draggableContainer attributes are required.");
                }
            }
            finally
            {
                styledAttrs.Recycle();
            }
        }

        /// <summary>
        /// Throws if either view is missing among this layout's descendants.
        /// </summary>
        private void InitViews()
        {
            draggableContainer = this.FindViewById(draggableContainerId);
            if (draggableContainer == null)
            {
                throw new Exception("draggableContainer not found!");
            }

            draggableContainerTop = draggableContainer.Top;
            draggableContainerLeft = draggableContainer.Left;

            draggableView = this.FindViewById(draggableViewId);
            if (draggableView == null)
            {
                throw new Exception("draggableView not found!");
            }

            if (closeOnClick)
            {
                InitOnClickListener(this.draggableView);
            }
        }

        /// <summary>
        /// If the view already has any click listener, the close handler is not added.
        /// </summary>
        private void InitOnClickListener(View clickableView)
        {
            if (!clickableView.HasOnClickListeners)
            {
                clickableView.Click += (c, e) =>
                {
                    CloseDraggableContainer();
                };
            }
        }

        private void InitViewDragHelper()
        {
            viewDragHelper = ViewDragHelper.Create(this, DragSensivity, new DragHelperCallback(this, this.draggableContainer));
        }

        /// <summary>
        /// Converts the touch from this layout's coordinates to screen coordinates, then tests it
        /// against the view's screen rectangle, including the left and top edges and excluding the
        /// right and bottom. For example, with the layout at (0,100), a touch at (50,30) becomes
        /// (50,130), which lies inside a 200×300 view at (0,120).
        /// </summary>
        private bool IsViewTouched(View view, int x, int y)
        {

            var viewLocationOnScreen = new int[2];
            view.GetLocationOnScreen(viewLocationOnScreen);

            var frameLayoutLocationOnScreen = new int[2];
            this.GetLocationOnScreen(frameLayoutLocationOnScreen);

            int screenPointX = frameLayoutLocationOnScreen[0] + x;
            int screenPointY = frameLayoutLocationOnScreen[1] + y;

            return (screenPointX >= viewLocationOnScreen[0]
                    && screenPointX < viewLocationOnScreen[0] + view.Width
                    && screenPointY >= viewLocationOnScreen[1]
                    && screenPointY < viewLocationOnScreen[1] + view.Height
            );
        }

        /// <summary>
        /// The offset is the container's distance from the top as a fraction of this layout's
        /// height; a top of 800 with a height of 1600 gives 0.5.
        /// </summary>
        private float GetVerticalDragOffset()
        {
            return (float)Math.Abs(this.draggableContainer.Top) / this.Height;
        }

        /// <summary>
        /// Starts the slide; the invalidate leads to ComputeScroll, which keeps the animation going
        /// frame by frame.
        /// </summary>
        private void SlideViewTo(View view, int left, int top)
        {
            viewDragHelper.SmoothSlideViewTo(view, left, top);
            this.Invalidate();
        }

        #endregion private methods

    }
}
