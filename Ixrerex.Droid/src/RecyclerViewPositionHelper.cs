/*
 * Finds the first and last visible or fully visible adapter positions of a RecyclerView by
 * checking its attached children against the layout manager's padded visible area. Each public
 * Find method pairs a scan direction with a visibility rule and passes both to
 * FindOneVisibleChild, and each returns -1 when no child qualifies. RecyclerViewScrollListener
 * uses it to follow the last visible row.
 */
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Java.Lang;
using Java.Util;

namespace Ixrerex.Droid
{
    public class RecyclerViewPositionHelper
    {
        private RecyclerView _recyclerView;
        private RecyclerView.LayoutManager _layoutManager;

        public RecyclerViewPositionHelper(RecyclerView recyclerView)
        {
            _recyclerView = recyclerView;
            // The layout manager is read once here, so the helper must be built after the
            // RecyclerView has its layout manager.
            _layoutManager = recyclerView.GetLayoutManager();
        }

        public int GetItemCount() => _layoutManager.ItemCount;

        public int FindFirstVisibleItemPosition()
        {
            View child = FindOneVisibleChild(0, _layoutManager.ChildCount, false, true);
            return child == null ? -1 : _recyclerView.GetChildAdapterPosition(child);
        }

        public int FindFirstCompletelyVisibleItemPosition()
        {
            View child = FindOneVisibleChild(0, _layoutManager.ChildCount, true, false);
            return child == null ? -1 : _recyclerView.GetChildAdapterPosition(child);
        }

        public int FindLastVisibleItemPosition()
        {
            View child = FindOneVisibleChild(_layoutManager.ChildCount - 1, -1, false, true);
            return child == null ? -1 : _recyclerView.GetChildAdapterPosition(child);
        }

        public int FindLastCompletelyVisibleItemPosition()
        {
            View child = FindOneVisibleChild(_layoutManager.ChildCount - 1, -1, true, false);
            return child == null ? -1 : _recyclerView.GetChildAdapterPosition(child);
        }

        /// <summary>
        /// Scans from the end for the last fully visible child, falling back to the first partly
        /// visible child met from that end.
        /// </summary>
        public int FindLastVisibleItemForFastScroller()
        {
            View child = FindOneVisibleChild(_layoutManager.ChildCount - 1, -1, true, true);
            return child == null ? -1 : _recyclerView.GetChildAdapterPosition(child);
        }

        /// <summary>
        /// Walks child indexes from fromIndex towards toIndex, excluding toIndex, stepping +1 or
        /// -1. A child counts as visible when it overlaps the padded range. With completelyVisible
        /// it must also lie wholly inside that range, and acceptPartiallyVisible keeps the first
        /// overlapping child seen as a fallback.
        /// </summary>
        public View FindOneVisibleChild(int fromIndex, int toIndex, bool completelyVisible,
                                 bool acceptPartiallyVisible)
        {
            OrientationHelper helper;
            // The orientation helper gives start and end positions along the scrolling axis, so
            // the same code serves vertical and horizontal lists.
            if (_layoutManager.CanScrollVertically())
            {
                helper = OrientationHelper.CreateVerticalHelper(_layoutManager);
            }
            else
            {
                helper = OrientationHelper.CreateHorizontalHelper(_layoutManager);
            }

            int start = helper.StartAfterPadding;
            int end = helper.EndAfterPadding;
            int next = toIndex > fromIndex ? 1 : -1;
            View partiallyVisible = null;
            for (int i = fromIndex; i != toIndex; i += next)
            {
                View child = _layoutManager.GetChildAt(i);
                if (child == null)
                {
                    continue;
                }
                int childStart = helper.GetDecoratedStart(child);
                int childEnd = helper.GetDecoratedEnd(child);
                // Example: with a visible range from 0 to 1000, a child spanning 900 to 1100
                // overlaps. It is returned when completeness is not required, but with
                // completelyVisible it is only kept as the fallback.
                if (childStart < end && childEnd > start)
                {
                    if (completelyVisible)
                    {
                        if (childStart >= start && childEnd <= end)
                        {
                            return child;
                        }
                        else if (acceptPartiallyVisible && partiallyVisible == null)
                        {
                            partiallyVisible = child;
                        }
                    }
                    else
                    {
                        return child;
                    }
                }
            }
            return partiallyVisible;
        }
    }
}
