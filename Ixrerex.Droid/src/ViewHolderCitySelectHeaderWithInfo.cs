/*
 * Header variant that looks up the same sort-by text view id as the plain header; only the holder
 * type differs.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Ixrerex.Droid
{
    public class ViewHolderCitySelectHeaderWithInfo : RecyclerView.ViewHolder
    {
        public TextView HeaderText { get; private set; }

        public ViewHolderCitySelectHeaderWithInfo(View itemView) : base(itemView)
        {
            HeaderText = itemView.FindViewById<TextView>(Resource.Id.layout_city_select_sortby_header_text);
        }
    }
}
