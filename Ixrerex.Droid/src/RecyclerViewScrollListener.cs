/*
 * Tracks the last visible row of a RecyclerView while it scrolls. It calls a single registered
 * callback only when that row changes, passing the new position and the vertical scroll delta.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ixrerex.Droid
{
    public class RecyclerViewScrollListener : RecyclerView.OnScrollListener
    {
        public int CurrentVisibleLastItem;

        /// <summary>
        /// Starts at -1, so the first scroll that finds a visible row triggers the callback.
        /// </summary>
        private int _lastVisibleItem = -1;
        private int _totalItemCount;
        private RecyclerView _recyclerView;
        private RecyclerViewPositionHelper _helperPosition;
        private Action<int, int> _OnVisibleItemChanged;

        public RecyclerViewScrollListener(RecyclerView recyclerView)
        {
            _recyclerView = recyclerView;
            _helperPosition = new RecyclerViewPositionHelper(_recyclerView);
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            _totalItemCount = _helperPosition.GetItemCount();

            var completelyVisible = _helperPosition.FindLastCompletelyVisibleItemPosition();
            // Prefers the last fully visible row. When no row is fully visible it uses the last
            // partly visible one, and -1 when nothing is visible.
            CurrentVisibleLastItem = completelyVisible == -1 ? _helperPosition.FindLastVisibleItemPosition() : completelyVisible;

            if (CurrentVisibleLastItem != _lastVisibleItem)
            {
                _lastVisibleItem = CurrentVisibleLastItem;
                if (_OnVisibleItemChanged != null)
                {
                    _OnVisibleItemChanged(_lastVisibleItem, dy);
                }
            }
        }

        /// <summary>
        /// Holds a single callback; a later call replaces the earlier one.
        /// </summary>
        public void OnVisibleItemChanged(Action<int, int> action)
        {
            _OnVisibleItemChanged = action;
        }
    }
}
