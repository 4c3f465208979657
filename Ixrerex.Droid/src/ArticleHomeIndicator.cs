/*
 * Draws a row of per-article bars under a ViewPager, with a marker that tracks the current page.
 * PopulateView builds two parallel rows of equal-width bars: StatusWrapper holds read-status bars
 * (ArticleHomeIndicatorForeground), and Marker holds background bars
 * (ArticleHomeIndicatorBackground) and paints the position marker across them. Both rows are
 * stacked in one FrameLayout, with Marker added last. SetViewPager installs an internal listener
 * that feeds pager scroll events to the Marker and to ScrollToBar before passing them on to an
 * outer listener. Touch never scrolls this view; with 30 or more articles the row is wider than
 * the screen and ScrollToBar scrolls it from code, keeping the marker inside a sliding window of
 * bars.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ixrerex.DataSource;
using System.Collections.Generic;

namespace Ixrerex.Droid
{
    /**
     * Indicator for article home that allows you to check article global position and scroll between articles.
     * Each bar represents an article and computes itself width according to screen size.
     */
    public class ArticleHomeIndicator : HorizontalScrollView
    {
        public ViewPager ViewPager;
        public LinearLayout StatusWrapper;
        public ArticleHomeIndicatorMarker Marker;

        //scrollbar handling things
        private const int MinArticlesToScrollMode = 30;
        /// <summary>
        /// These set the width of the scroll window in bars: the row scrolls so that the marker
        /// sits one bar from the left edge when moving left, and four bars from it when moving
        /// right.
        /// </summary>
        private const int LeftDirectionOffset = 1;
        private const int RightDirectionOffset = 4;
        /// <summary>
        /// Horizontal padding in dp on each side; PopulateView subtracts it twice from the screen
        /// width when sizing bars.
        /// </summary>
        private const int Margin = 16;
        /// <summary>
        /// Bounds of the freeze window, in bar positions (index plus swipe fraction). While the
        /// pager position stays inside them the row holds still. They start at 1..4, and
        /// ScrollToBar moves them whenever the position leaves the window.
        /// </summary>
        private float _freezeScrollWindowLeftEdge = LeftDirectionOffset;
        private float _freezeScrollWindowRightEdge = RightDirectionOffset;

        public ViewPager.IOnPageChangeListener ViewPagerListener;
        private IList<Article> _data;
        /// <summary>
        /// Status bars in bar order: index 0 is the leading bar and index i+1 belongs to _data[i],
        /// so positions here are bar positions, not article indexes.
        /// </summary>
        private IList<ArticleHomeIndicatorForeground> _indicatorArticleStatusViews;
        private int _articleBarWidth;

        /// <summary>
        /// Previous pager position seen by ScrollToBar; comparing the new position with it gives
        /// the scroll direction.
        /// </summary>
        private float _lastOffsetInArticlesCollection;

        #region Constructors

        public ArticleHomeIndicator(Context context) : base(context)
        {
            InitComponent(context);
        }

        public ArticleHomeIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitComponent(context);
        }

        public ArticleHomeIndicator(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitComponent(context);
        }

        public ArticleHomeIndicator(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitComponent(context);
        }

        protected ArticleHomeIndicator(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion
        #region Public

        /// <summary>
        /// A null pager is stored and no listener is registered; otherwise the internal listener
        /// updates marker and scroll before forwarding each callback to the given listener.
        /// </summary>
        public void SetViewPager(ViewPager viewPager, ViewPager.IOnPageChangeListener listener)
        {
            ViewPager = viewPager;
            ViewPagerListener = listener;

            if (ViewPager != null)
            {
                ViewPager.AddOnPageChangeListener(new InternalViewPagerListener(this,Marker, ViewPagerListener));
            }
        }

        /// <summary>
        /// Rebuilds every bar only when there was no previous data or the count changed. With the
        /// same count the list is replaced but the existing bars keep their colors; e.g. swapping
        /// 10 articles for another 10 repaints nothing, while passing 11 rebuilds. A null list on
        /// first use builds only the leading bar.
        /// </summary>
        public void SetArticlesData(IList<Article> data)
        {
            if (_data == null || _data?.Count != data?.Count)
            {
                _data = data;
                PopulateView();
            }
            else
            {
                _data = data;
            }
        }

        /// <summary>
        /// Returning false from both touch hooks means this scroll view neither consumes nor
        /// intercepts gestures, so the row only moves through ScrollTo.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            //disable horizontal scrolling
            return false;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            //disable horizontal scrolling
            return false;
        }

        /// <summary>
        /// Positions past the built bars, or calls made before any bars exist, are ignored.
        /// </summary>
        public void UpdateIndicatorAtPosition(int position)
        {
            if (_indicatorArticleStatusViews != null && position < _indicatorArticleStatusViews.Count)
            {
                if (_indicatorArticleStatusViews[position] != null)
                { 
                    _indicatorArticleStatusViews[position].SetArticleReadStatus(true);
                }
            }
        }

        #endregion 

        /// <summary>
        /// Once attached, the scroll is restored for the pager's current page with no swipe
        /// fraction.
        /// </summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            if (ViewPager != null)
            {
                ScrollToBar(ViewPager.CurrentItem, 0);
            }
        }

        #region Utils

        /// <summary>
        /// Builds the fixed hierarchy that PopulateView fills later. FillViewport stretches the
        /// content to the view's width when the bars are narrower than it.
        /// </summary>
        private void InitComponent(Context context)
        {
            this.HorizontalScrollBarEnabled = false;
            FillViewport = true;

            Marker = new ArticleHomeIndicatorMarker(context);

            StatusWrapper = new LinearLayout(context);
            StatusWrapper.Orientation = Orientation.Horizontal;

            var indicatorWrapper = new FrameLayout(context);
            indicatorWrapper.AddView(StatusWrapper);
            indicatorWrapper.AddView(Marker);

            this.AddView(indicatorWrapper, LayoutParams.MatchParent, LayoutParams.WrapContent);

            // With clipping to padding off, bars stay visible while scrolled into the padding area
            // instead of being cut at its inner edge.
            this.SetClipToPadding(false);

            int widthPadding = UtilsDimensions.ConvertDpToPixels(Resources, Margin);
            this.SetPadding(widthPadding, 0, widthPadding, 0);
        }

        private void PopulateView()
        {
            // Worked example: a 1080 px screen with 16 dp = 48 px padding (at 3x density) leaves
            // 984 px. With 40 articles each bar is 984 / 30 = 32 px wide, so the 41 bars overflow
            // and the row scrolls. With 9 articles each bar is 984 / 10 = 98 px and all bars fit.
            int widthPadding = UtilsDimensions.ConvertDpToPixels(Resources, Margin);
            if (_data?.Count >= MinArticlesToScrollMode)
            {
                _articleBarWidth = (Resources.DisplayMetrics.WidthPixels - 2 * widthPadding) / MinArticlesToScrollMode;
            }
            else
            {
                // The divisor counts every bar built below: one per article plus the leading bar
                // at index 0.
                _articleBarWidth = (Resources.DisplayMetrics.WidthPixels - 2 * widthPadding) / ((_data?.Count ?? 0) + 1); //one is for enqueued next item ;
            }

                StatusWrapper.RemoveAllViews();
            Marker.RemoveAllViews();

            _indicatorArticleStatusViews = new List<ArticleHomeIndicatorForeground>();

            // The leading bar is always drawn as read and takes position 0, so article i sits at
            // bar i+1.
            var firstItem = new Article
            {
                IsMarkedAsReaded = true,
                IsMarkedAsDisplayed=true
            };
            StatusWrapper.AddView(CreateArticleStatusBar(Context, firstItem, 0));

            // Marker gets one background bar for each status bar, so both rows have the same child
            // count and widths; ScrollToBar and the marker's drawing rely on this.
            Marker.AddView(CreateArticleBar(Context));

            if (_data != null && _data.Count > 0)
            {
                int position = 1;
                foreach (var article in _data)
                {
                    StatusWrapper.AddView(CreateArticleStatusBar(Context, article, position++));
                    Marker.AddView(CreateArticleBar(Context));
                }
            }
        }

        /// <summary>
        /// The starting color comes from IsMarkedAsDisplayed. The bar is returned by indexing the
        /// list with position, so positions must be passed in order from 0 into a freshly reset
        /// list; otherwise the returned bar is not the one just added.
        /// </summary>
        private View CreateArticleStatusBar(Context context, Article article, int position)
        {
            var status = new ArticleHomeIndicatorForeground(context);
            status.SetArticleReadStatus(article.IsMarkedAsDisplayed);

            var param = new LinearLayout.LayoutParams(_articleBarWidth, LayoutParams.MatchParent);
            status.LayoutParameters = param;

            _indicatorArticleStatusViews.Add(status);

            return _indicatorArticleStatusViews[position];
        }

        private View CreateArticleBar(Context context)
        {
            var bar = new ArticleHomeIndicatorBackground(context);
            var param = new LinearLayout.LayoutParams(_articleBarWidth, LayoutParams.MatchParent);
            bar.LayoutParameters = param;
            return bar;
        }

        /**
         * How does the indicator scrolloing work :
         * 
         *      Foreground and background indicator have same width, but different visible areas.
         *      If background indicator scroll offset changes, then foreground indicator scroll offset 
         *          should change accordingly with offset*Indicator width. The result shifts the indicator by one item.
         *      
         *      Indicator scrolling is prevented in predefined scroll windows ( from 1 to 4 and from size - 4 to size - 1).
         *      While finger is dragging between items, scrolling is allowed. When is not, the indicator is still.
         */
        private void ScrollToBar(int barIndex, float positionOffset)
        {
            int barCount = Marker.ChildCount;

            // Positions outside the built bars are ignored.
            if (barCount == 0 || barIndex < 0 || barIndex >= barCount)
            {
                return;
            }

            // Below 30 articles all bars fit on screen, so the row is never scrolled.
            if ((_data?.Count ?? 0) < MinArticlesToScrollMode)
            {
                return;
            }

            // Position as a real number: bar 5 with 0.4 of a swipe gives 5.4.
            float offsetInArticlesCollection = barIndex + positionOffset;
            View bar = Marker.GetChildAt(barIndex);
            if (bar != null)
            {
                // pager pages are now equal to bar count
                if (barIndex > 0 || positionOffset > 0)
                {
                    float newScrollOffset = 0;
                    // Inside the freeze window the scroll is pinned one bar left of the window's
                    // left edge, so the row holds still; with the window at 1..4, any position
                    // from 1 to 4 scrolls to 0.
                    if (offsetInArticlesCollection >= _freezeScrollWindowLeftEdge 
                            && offsetInArticlesCollection <= _freezeScrollWindowRightEdge)
                    {
                        newScrollOffset = _freezeScrollWindowLeftEdge - 1;
                        newScrollOffset *= bar.Width;
                    }                
                    else if (offsetInArticlesCollection > _lastOffsetInArticlesCollection)
                    {
                        // Moving right out of the window scrolls the row so the marker stays four
                        // bars from the left edge, and the window then ends at the current
                        // position. E.g. at 6.5: scroll is 2.5 bars and the window becomes
                        // 3.5..6.5. Below 4 the offset stays 0 and the row returns to its start.
                        if (offsetInArticlesCollection >= RightDirectionOffset)
                        {
                            newScrollOffset = offsetInArticlesCollection - RightDirectionOffset;
                            newScrollOffset *= bar.Width;
                            _freezeScrollWindowRightEdge = offsetInArticlesCollection;
                            _freezeScrollWindowLeftEdge = offsetInArticlesCollection - RightDirectionOffset + LeftDirectionOffset;
                        }
                    }
                    else if (offsetInArticlesCollection >= LeftDirectionOffset)
                    {
                        // Moving left out of the window scrolls the row so the marker sits one bar
                        // from the left edge, and the window restarts at the current position
                        // (never below 1) and spans four bars. E.g. at 2.5 the scroll is 1.5 bars
                        // and the window becomes 2.5..5.5.
                        newScrollOffset = offsetInArticlesCollection - LeftDirectionOffset;
                        newScrollOffset *= bar.Width;

                        // protect against negative index
                        _freezeScrollWindowLeftEdge = offsetInArticlesCollection > 1 ? offsetInArticlesCollection : 1 ;
                        _freezeScrollWindowRightEdge = _freezeScrollWindowLeftEdge + RightDirectionOffset - LeftDirectionOffset;
                    }

                    //prevent scrolling above limits
                    var maxScrollOffset = (float)StatusWrapper.Width;
                    var minScrollOffset = 0f;

                    if (newScrollOffset < minScrollOffset)
                    {
                        newScrollOffset = minScrollOffset;
                    }
                    else if(newScrollOffset >= maxScrollOffset)
                    {
                        newScrollOffset = maxScrollOffset;
                    }                    

                    this.ScrollTo((int)newScrollOffset, 0);

                    // Bar 0 with no swipe fraction skips this whole block, leaving both the scroll
                    // and the stored position unchanged.
                    _lastOffsetInArticlesCollection = offsetInArticlesCollection;
                }                
            }
        }

        #endregion

        /// <summary>
        /// Sits between the pager and the caller's listener: it updates the marker and the row's
        /// scroll first, then forwards the callback.
        /// </summary>
        public class InternalViewPagerListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
        {
            private ArticleHomeIndicatorMarker _marker;
            private ArticleHomeIndicator _indicator;
            private ViewPager.IOnPageChangeListener _listener;
            /// <summary>
            /// Last scroll state reported by the pager; OnPageSelected reads it.
            /// </summary>
            private int _scrollState;

            public InternalViewPagerListener(ArticleHomeIndicator indicator, ArticleHomeIndicatorMarker marker, ViewPager.IOnPageChangeListener listener)
            {
                _marker = marker;
                _indicator = indicator;
                _listener = listener;
            }

            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
                var barCount = _marker.ChildCount;
                // Positions outside the marker's bars return early, and the outer listener is then
                // not called either.
                if (barCount == 0 || position < 0 || position >= barCount)
                {
                    return;
                }

                _marker.OnViewPagerPageChanged(position, positionOffset);

                _indicator.ScrollToBar(position, positionOffset);

                if (_listener != null)
                {
                    _listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
                }
            }

            public void OnPageScrollStateChanged(int state)
            {
                _scrollState = state;

                if (_listener != null)
                {
                    _listener.OnPageScrollStateChanged(state);
                }
            }

            public void OnPageSelected(int position)
            {
                // Selection moves the marker and the scroll only while the pager is idle; during
                // dragging or settling, OnPageScrolled already keeps them in step.
                if (_scrollState == ViewPager.ScrollStateIdle)
                {
                    _marker.OnViewPagerPageChanged(position, 0);
                    _indicator.ScrollToBar(position, 0);
                }

                if (_listener != null)
                {
                    _listener.OnPageSelected(position);
                }
            }
        }
    }
}
