// Stand-in for the support library's RecyclerView (v7): the adapter's rows are created and bound all at once (and
// again on NotifyDataSetChanged); rows have a fixed size, so the layout manager knows which of them the viewport
// shows, and scrolling tells the scroll listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        internal const int RowSize = 200;
        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private readonly List<OnScrollListener> _scrollListeners = new List<OnScrollListener>();
        private Adapter _adapter;
        private LayoutManager _layoutManager;
        private int _offset;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Only stored here: scrolling and rebinding go on while it is true, unlike the support
        /// library, where a frozen layout ignores scroll requests.
        /// </summary>
        public bool LayoutFrozen { get; set; }

        internal bool Vertical => _layoutManager?.CanScrollVertically() ?? true;

        internal int Viewport => Vertical ? 1000 : 1080;

        internal IReadOnlyList<ViewHolder> Holders => _holders;

        public virtual void SetAdapter(Adapter adapter)
        {
            _adapter = adapter;
            adapter.Recycler = this;
            _offset = 0;
            Rebind();
        }

        public virtual void SetLayoutManager(LayoutManager layout)
        {
            _layoutManager = layout;
            layout.Recycler = this;
        }

        public virtual LayoutManager GetLayoutManager() => _layoutManager;

        public virtual void AddOnScrollListener(OnScrollListener listener) => _scrollListeners.Add(listener);

        public int GetChildAdapterPosition(View child) => _holders.FindIndex(h => h.ItemView == child);

        public virtual void ScrollToPosition(int position) => ScrollTo(position * RowSize);

        /// <summary>
        /// Jumps at once and reports a single scroll, the same as ScrollToPosition, unlike the
        /// support library, which animates the scroll and reports it over several frames.
        /// </summary>
        public virtual void SmoothScrollToPosition(int position) => ScrollTo(position * RowSize);

        /// <summary>
        /// The reader scrolls to the end of the list.
        /// </summary>
        public void ScrollToEnd() => ScrollTo(int.MaxValue);

        private void ScrollTo(int offset)
        {
            var old = _offset;
            _offset = Math.Max(0, Math.Min(offset, _holders.Count * RowSize - Viewport));
            Place();
            foreach (var listener in _scrollListeners.ToList())
            {
                listener.OnScrolled(this, Vertical ? 0 : _offset - old, Vertical ? _offset - old : 0);
            }
        }

        /// <summary>
        /// Creates and binds a row for every item, then reports the new layout to the scroll listeners.
        /// </summary>
        internal void Rebind()
        {
            RemoveAllViews();
            _holders.Clear();
            if (_adapter == null)
            {
                return;
            }
            for (var position = 0; position < _adapter.ItemCount; position++)
            {
                var holder = _adapter.OnCreateViewHolder(this, _adapter.GetItemViewType(position));
                holder.AdapterPosition = position;
                _adapter.OnBindViewHolder(holder, position);
                _holders.Add(holder);
                AddView(holder.ItemView);
            }
            _offset = Math.Max(0, Math.Min(_offset, _holders.Count * RowSize - Viewport));
            Place();
            Looper.MainLooper.Post(() =>
            {
                foreach (var listener in _scrollListeners.ToList())
                {
                    listener.OnScrolled(this, 0, 0);
                }
            });
        }

        /// <summary>
        /// Rebinds the row at once, during NotifyItemChanged, where the support library waits for
        /// its next layout pass.
        /// </summary>
        internal void Rebind(int position)
        {
            if (position >= 0 && position < _holders.Count)
            {
                _adapter.OnBindViewHolder(_holders[position], position);
            }
        }

        private void Place()
        {
            for (var i = 0; i < _holders.Count; i++)
            {
                var view = _holders[i].ItemView;
                if (Vertical)
                {
                    view.Top = i * RowSize - _offset;
                    view.Height = RowSize;
                }
                else
                {
                    view.Left = i * RowSize - _offset;
                    view.Width = RowSize;
                }
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Recycler { get; set; }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() => Recycler?.Rebind();

            public void NotifyItemChanged(int position) => Recycler?.Rebind(position);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; set; }

            public int AdapterPosition { get; internal set; } = -1;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Recycler { get; set; }

            private IList<View> Visible => Recycler.Holders.Select(h => h.ItemView)
                .Where(v => (Recycler.Vertical ? v.Bottom : v.Right) > 0 && (Recycler.Vertical ? v.Top : v.Left) < Recycler.Viewport).ToList();

            public int ItemCount => Recycler.Holders.Count;

            public int ChildCount => Visible.Count;

            public View GetChildAt(int index) => index >= 0 && index < Visible.Count ? Visible[index] : null;

            public virtual View FindViewByPosition(int position) =>
                position >= 0 && position < Recycler.Holders.Count ? Recycler.Holders[position].ItemView : null;

            public virtual bool CanScrollVertically() => true;
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        private readonly int _orientation;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        /// <summary>
        /// reverseLayout is ignored and rows always run from the start, unlike the support library,
        /// which lays them out from the end when it is true.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            _orientation = orientation;
        }

        public override bool CanScrollVertically() => _orientation == Vertical;
    }

    /// <summary>
    /// Row bounds along the list's axis, against the viewport.
    /// </summary>
    public abstract class OrientationHelper : Java.Lang.Object
    {
        public abstract int StartAfterPadding { get; }

        public abstract int EndAfterPadding { get; }

        public abstract int GetDecoratedStart(View view);

        public abstract int GetDecoratedEnd(View view);

        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager layoutManager) => new AxisHelper(layoutManager.Recycler, true);

        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager layoutManager) => new AxisHelper(layoutManager.Recycler, false);

        private sealed class AxisHelper : OrientationHelper
        {
            private readonly RecyclerView _recycler;
            private readonly bool _vertical;

            public AxisHelper(RecyclerView recycler, bool vertical)
            {
                _recycler = recycler;
                _vertical = vertical;
            }

            /// <summary>
            /// Padding is ignored, so the bounds are 0 and the whole viewport, and the row bounds
            /// include no decoration insets or margins as the support library's do.
            /// </summary>
            public override int StartAfterPadding => 0;

            public override int EndAfterPadding => _recycler.Viewport;

            public override int GetDecoratedStart(View view) => _vertical ? view.Top : view.Left;

            public override int GetDecoratedEnd(View view) => _vertical ? view.Bottom : view.Right;
        }
    }
}
