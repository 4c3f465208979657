/*
 * Footer row holding the select-all-cities button. Taps pass the footer's current adapter position
 * to the supplied callback.
 */
using Android.Support.V7.Widget;
using Android.Views;
using System;
using Android.Widget;

namespace Ixrerex.Droid
{
    public class ViewHolderCitySelectFooter : RecyclerView.ViewHolder
    {
        public Button FooterButton { get; private set; }

        public ViewHolderCitySelectFooter(View itemView, Action<int> SelectAllCities) : base(itemView)
        {
            FooterButton = itemView.FindViewById<Button>(Resource.Id.layout_city_select_button_all_cities);
            FooterButton.Click += (sender, e) => SelectAllCities.Invoke(AdapterPosition);
        }
    }
}
