/*
 * Holder with no views of its own, wrapping only the row view.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace Ixrerex.Droid
{
	public class ViewHolderUnknownCell :  RecyclerView.ViewHolder
	{
        public ViewHolderUnknownCell(View itemView) : base(itemView) { }
	}
}
