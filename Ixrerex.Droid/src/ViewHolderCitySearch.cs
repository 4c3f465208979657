/*
 * Row holder for the city search list with title, subtitle and checkbox. A tap on the checkbox or
 * anywhere on the row reports the row's adapter position to the supplied callback.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace Ixrerex.Droid
{
    public class ViewHolderCitySearch : RecyclerView.ViewHolder
    {
        public TextView ItemTitle { get; private set; }
        public TextView ItemSubtitle { get; private set; }
        public CheckBox ItemCheckbox { get; private set; }

        public ViewHolderCitySearch(View itemView, Action<int> OnCityCheckboxSelect) : base(itemView)
        {
            ItemTitle = itemView.FindViewById<TextView>(Resource.Id.layout_city_simple_cell_title);
            ItemSubtitle = itemView.FindViewById<TextView>(Resource.Id.layout_city_simple_cell_subtitle);
            ItemCheckbox = itemView.FindViewById<CheckBox>(Resource.Id.layout_city_select_cell_checkbox);
            // AdapterPosition is read when the tap happens, not at construction, so the reported
            // index follows the holder as it is rebound to other rows.
            ItemCheckbox.Click += (sender, e) => OnCityCheckboxSelect.Invoke(AdapterPosition);
            itemView.Click += (sender, e) => OnCityCheckboxSelect.Invoke(AdapterPosition);
        }
    }
}
