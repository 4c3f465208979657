// Stand-in for the support library's ViewPager and SwipeRefreshLayout (v4): the pager instantiates the pages around
// the current one, moves between them with the page-change callbacks a swipe gives (a smooth slide asked for by code
// ends on the main looper after the caller), and tells its page transformer.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("InstantiateItem");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public static class ViewCompat
    {
        /// <summary>
        /// Does nothing here; the support library schedules a redraw of the view on the next
        /// animation frame.
        /// </summary>
        public static void PostInvalidateOnAnimation(View view)
        {
        }
    }

    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        private readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        private readonly Dictionary<int, Java.Lang.Object> _pages = new Dictionary<int, Java.Lang.Object>();
        private PagerAdapter _adapter;
        private IPageTransformer _transformer;
        private int _currentItem;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Any value is kept and nothing is repopulated when it is set, unlike the support library,
        /// which raises a value below 1 to 1 and lays the pages out again.
        /// </summary>
        public virtual int OffscreenPageLimit { get; set; } = 1;

        /// <summary>
        /// Only stored; pages get no gap between them as they do in the support library.
        /// </summary>
        public virtual int PageMargin { get; set; }

        public virtual PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                foreach (var page in _pages.ToList())
                {
                    _adapter.DestroyItem(this, page.Key, page.Value);
                }
                _pages.Clear();
                if (_adapter != null)
                {
                    _adapter.Changed -= Populate;
                }
                _adapter = value;
                _currentItem = 0;
                if (_adapter != null)
                {
                    _adapter.Changed += Populate;
                    Populate();
                }
            }
        }

        public virtual int CurrentItem
        {
            get => _currentItem;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// The view of the page shown now.
        /// </summary>
        public View CurrentPageView => _pages.TryGetValue(_currentItem, out var page) ? Children.FirstOrDefault(c => _adapter.IsViewFromObject(c, page)) : null;

        public virtual void AddOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Add(listener);

        /// <summary>
        /// reverseDrawingOrder is ignored, and the transformer hears only whole offsets (page minus
        /// current) when pages are populated, where the support library calls it with fractional
        /// positions on every scroll step.
        /// </summary>
        public virtual void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer) => _transformer = transformer;

        public virtual void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0)
            {
                return;
            }
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == _currentItem)
            {
                return;
            }
            if (smoothScroll)
            {
                Notify(l => l.OnPageScrollStateChanged(ScrollStateSettling));
            }
            _currentItem = item;
            Populate();
            Notify(l => l.OnPageSelected(item));
            if (!smoothScroll)
            {
                Notify(l => l.OnPageScrolled(item, 0, 0));
                return;
            }
            // A smooth slide ends after the caller, on the main looper, as on a phone.
            Android.OS.Looper.MainLooper.Post(() =>
            {
                Notify(l => l.OnPageScrolled(item, 0, 0));
                Notify(l => l.OnPageScrollStateChanged(ScrollStateIdle));
            });
        }

        /// <summary>
        /// The reader swipes one page on (1) or back (-1), with the callbacks of a drag.
        /// </summary>
        public void Swipe(int direction)
        {
            var from = _currentItem;
            var to = from + direction;
            if (_adapter == null || to < 0 || to >= _adapter.Count)
            {
                Notify(l => l.OnPageScrollStateChanged(ScrollStateDragging));
                Notify(l => l.OnPageScrollStateChanged(ScrollStateIdle));
                return;
            }
            Notify(l => l.OnPageScrollStateChanged(ScrollStateDragging));
            Notify(l => l.OnPageScrolled(Math.Min(from, to), 0.5f, Width / 2));
            _currentItem = to;
            Populate();
            Notify(l => l.OnPageSelected(to));
            Notify(l => l.OnPageScrollStateChanged(ScrollStateSettling));
            Notify(l => l.OnPageScrolled(to, 0, 0));
            Notify(l => l.OnPageScrollStateChanged(ScrollStateIdle));
        }

        private void Notify(Action<IOnPageChangeListener> call)
        {
            foreach (var listener in _listeners.ToList())
            {
                call(listener);
            }
        }

        /// <summary>
        /// Keeps the pages within OffscreenPageLimit of the current one.
        /// </summary>
        private void Populate()
        {
            if (_adapter == null)
            {
                return;
            }
            foreach (var page in _pages.ToList())
            {
                if (page.Key >= _adapter.Count || Math.Abs(page.Key - _currentItem) > OffscreenPageLimit)
                {
                    _pages.Remove(page.Key);
                    _adapter.DestroyItem(this, page.Key, page.Value);
                }
            }
            _currentItem = Math.Max(0, Math.Min(_currentItem, _adapter.Count - 1));
            for (var position = Math.Max(0, _currentItem - OffscreenPageLimit); position <= Math.Min(_adapter.Count - 1, _currentItem + OffscreenPageLimit); position++)
            {
                if (!_pages.ContainsKey(position))
                {
                    _pages[position] = _adapter.InstantiateItem(this, position);
                }
            }
            if (_pages.TryGetValue(_currentItem, out var current))
            {
                _adapter.SetPrimaryItem(this, _currentItem, current);
            }
            if (_transformer != null)
            {
                foreach (var page in _pages)
                {
                    var view = Children.FirstOrDefault(c => _adapter.IsViewFromObject(c, page.Value));
                    if (view != null)
                    {
                        _transformer.TransformPage(view, page.Key - _currentItem);
                    }
                }
            }
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }

        public interface IPageTransformer : IJavaObject
        {
            void TransformPage(View page, float position);
        }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    /// <summary>
    /// One refresh listener slot: subscribing to Refresh replaces a listener set before, as in Xamarin.
    /// </summary>
    public class SwipeRefreshLayout : ViewGroup
    {
        private IOnRefreshListener _listener;
        private EventHandler _refresh;

        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual bool Refreshing { get; set; }

        public event EventHandler Refresh
        {
            add
            {
                _refresh += value;
                _listener = null;
            }
            remove => _refresh -= value;
        }

        public virtual void SetOnRefreshListener(IOnRefreshListener listener)
        {
            _listener = listener;
            _refresh = null;
        }

        /// <summary>
        /// Each id is only looked up by name; no colors are kept or drawn, where the support
        /// library sets them on the spinner.
        /// </summary>
        public virtual void SetColorSchemeResources(params int[] colorResIds)
        {
            foreach (var id in colorResIds)
            {
                Platform.ResourceName(id, "Color");
            }
        }

        /// <summary>
        /// The reader pulls the list down.
        /// </summary>
        public void Pull()
        {
            Refreshing = true;
            _listener?.OnRefresh();
            _refresh?.Invoke(this, EventArgs.Empty);
        }

        public interface IOnRefreshListener : IJavaObject
        {
            void OnRefresh();
        }
    }

    /// <summary>
    /// Nothing is dragged on the device; a slide asked for by code ends at once: the view moves, and the callback
    /// hears it settle, move and come to rest, on the main looper after the caller.
    /// </summary>
    public class ViewDragHelper : Java.Lang.Object
    {
        public const int StateIdle = 0;
        public const int StateDragging = 1;
        public const int StateSettling = 2;

        private readonly Callback _callback;

        private ViewDragHelper(Callback callback)
        {
            _callback = callback;
        }

        /// <summary>
        /// The parent and sensitivity are ignored; the support library scales its touch slop by the
        /// sensitivity.
        /// </summary>
        public static ViewDragHelper Create(ViewGroup forParent, float sensitivity, Callback cb) => new ViewDragHelper(cb);

        /// <summary>
        /// Always false, as nothing is left to settle; the support library returns true while a
        /// slide is still under way.
        /// </summary>
        public bool ContinueSettling(bool deferCallbacks) => false;

        /// <summary>
        /// Moves no view, unlike the support library, which settles the captured view at the given
        /// point.
        /// </summary>
        public bool SettleCapturedViewAt(int finalLeft, int finalTop) => false;

        public bool SmoothSlideViewTo(View child, int finalLeft, int finalTop)
        {
            Android.OS.Looper.MainLooper.Post(() =>
            {
                _callback.OnViewDragStateChanged(StateSettling);
                var dx = finalLeft - child.Left;
                var dy = finalTop - child.Top;
                child.Left = finalLeft;
                child.Top = finalTop;
                _callback.OnViewPositionChanged(child, finalLeft, finalTop, dx, dy);
                _callback.OnViewDragStateChanged(StateIdle);
            });
            // False although the move is posted to come, where the support library returns true
            // while a slide is under way.
            return false;
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// The device taps views directly and never drags, so there is no drag to take over.
        /// </summary>
        public bool ShouldInterceptTouchEvent(MotionEvent ev) => false;

        public void ProcessTouchEvent(MotionEvent ev)
        {
        }

        public abstract class Callback : Java.Lang.Object
        {
            public abstract bool TryCaptureView(View child, int pointerId);

            public virtual int ClampViewPositionHorizontal(View child, int left, int dx) => 0;

            public virtual int ClampViewPositionVertical(View child, int top, int dy) => 0;

            public virtual int GetViewVerticalDragRange(View child) => 0;

            public virtual void OnViewDragStateChanged(int state)
            {
            }

            public virtual void OnViewPositionChanged(View changedView, int left, int top, int dx, int dy)
            {
            }

            public virtual void OnViewReleased(View releasedChild, float xvel, float yvel)
            {
            }
        }
    }
}
