/*
 * Header row that exposes the sort-by text view so the adapter can set its label.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Ixrerex.Droid
{
	public class ViewHolderCitySelectHeader :  RecyclerView.ViewHolder
	{
        public TextView HeaderText { get; private set; }

        public ViewHolderCitySelectHeader(View itemView) : base(itemView)
        {
            HeaderText = itemView.FindViewById<TextView>(Resource.Id.layout_city_select_sortby_header_text);
        }
    }
}
