/*
 * Pager adapter that reuses page view holders: pages the pager removes are queued and handed out
 * again for new positions instead of being inflated anew. Subclasses create and bind the holders.
 * The object returned for each page is the holder itself, so the identity check and removal work
 * through its ItemView. Position records the page the pager last made primary.
 */
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Java.Lang;
using System.Collections.Generic;

namespace Ixrerex.Droid
{
    public abstract class RecycledPagerAdapter<T> : PagerAdapter where T : RecyclerView.ViewHolder
    {
        /// <summary>
        /// First-in, first-out pool of holders detached in DestroyItem; it grows when more pages
        /// are destroyed than re-created.
        /// </summary>
        private Queue<T> _destroyedItems = new Queue<T>();
        public int Position;

        public abstract T OnCreateViewHolder(ViewGroup parent);

        public abstract void OnBindViewHolder(T viewHolder, int position);

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            // On an empty queue TryDequeue returns false and leaves the holder null, so the else
            // branch creates a new one.
            _destroyedItems.TryDequeue(out T viewHolder);
            if (viewHolder != null)
            {
                container.AddView(viewHolder.ItemView);
                OnBindViewHolder(viewHolder, position);
            }
            else
            {
                viewHolder = OnCreateViewHolder(container);
                OnBindViewHolder(viewHolder, position);
                container.AddView(viewHolder.ItemView);
            }
            return viewHolder;
        }

        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            // The cast assumes the object is a holder returned by InstantiateItem.
            container.RemoveView(((T)@object).ItemView);
            _destroyedItems.Enqueue((T)@object);
        }

        public override bool IsViewFromObject(View view, Object @object)
        {
            return view == ((T)@object).ItemView;
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Object @object)
        {
            // The pager calls this for the page it is showing, so Position follows the visible
            // page.
            Position = position;
        }
    }
}
