/*
 * Holds the title and wrapper views of one category cell and passes the cell's adapter position to
 * the given callback when it is clicked. AdapterBrowseCategory styles the wrapper to show the
 * selection.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ixrerex.Droid
{
    public class ViewHolderBrowseCategory : RecyclerView.ViewHolder
    {
        public TextView CellTitle { get; private set; }
        public LinearLayout CellWrapper { get; private set; }



        public ViewHolderBrowseCategory(View itemView, Action<int> OnCategorySelect) : base(itemView)
        {
            CellTitle = itemView.FindViewById<TextView>(Resource.Id.browse_list_cell_title);
            CellWrapper = itemView.FindViewById<LinearLayout>(Resource.Id.category_select_cell_wrapper);
            itemView.Click += (sender, e) => OnCategorySelect(AdapterPosition);
        }
    }
}
