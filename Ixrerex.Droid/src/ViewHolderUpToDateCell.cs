/*
 * Holder whose row needs no view lookups; it wraps only the row view.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace Ixrerex.Droid
{
	public class ViewHolderUpToDateCell :  RecyclerView.ViewHolder
	{
        public ViewHolderUpToDateCell(View itemView) : base(itemView) { }
	}
}
