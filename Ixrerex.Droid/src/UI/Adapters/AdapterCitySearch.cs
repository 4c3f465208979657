/*
 * Feeds a RecyclerView with a mixed list of header rows and city rows taken from ItemListData.
 * GetItemViewType maps each item's Type to CellTypeHeader or CellTypeCity, OnCreateViewHolder
 * inflates the matching layout, and OnBindViewHolder fills it. A city row shows the name, the
 * description and a checkbox drawable that follows IsSelected, and while a search phrase is set
 * every match in the name is colored blue. Checkbox taps come back through a callback handed to
 * each city view holder and are forwarded to the IViewCitySearch with the item and its position.
 * SetData swaps the list and refreshes every row, while ChangeSearchPhrase only stores the phrase
 * for later binds.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Java.Util.Regex;

using Ixrerex.DataSource;
using Ixrerex.Logic;
using static Ixrerex.DataSource.String_Extensions;

using Android.Support.V7.Widget;

namespace Ixrerex.Droid.UI.Adapters
{
    public class AdapterCitySearch : RecyclerView.Adapter
    {
        //--------------------------------------------------------------------
        // MARK: Variables

        public const int CellTypeCity = 0;
        public const int CellTypeHeader = 1;

        /// <summary>
        /// Replaced wholesale by SetData; positions reported by the view holders index into
        /// whichever list is current at tap time.
        /// </summary>
        IList<ItemListData> _data;
        IViewCitySearch _view;
        /// <summary>
        /// Null means no highlighting; it is read only while a city row is bound.
        /// </summary>
        string _currentSearchPhrase;

        //--------------------------------------------------------------------
        // MARK: Contructors

        public override int ItemCount
        {
            get
            {
                return _data.Count;
            }
        }

        public AdapterCitySearch(IList<ItemListData> data, IViewCitySearch view)
        {
            _data = data;
            _view = view;
        }

        //--------------------------------------------------------------------
        // MARK: Overrides

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _data[position];

            // Only CitySelect and Header items are filled in here; any other type gets a city
            // holder from GetItemViewType but is not bound.
            switch (item.Type)
            {
                case ItemListDataType.CitySelect:
                    // The casts assume a CitySelect item carries a City and that its holder was
                    // created for CellTypeCity.
                    var city = _data[position].Data as City;

                    var viewHolderCity = holder as ViewHolderCitySearch;

                    viewHolderCity.ItemSubtitle.Text = city.GetCityTercDescription();

                    viewHolderCity.ItemCheckbox.Checked = city.IsSelected;
                    // The checked state and the background drawable are both driven by IsSelected,
                    // so a recycled row never keeps a previous city's look.
                    UpdateCheckBox(viewHolderCity.ItemCheckbox, city.IsSelected);

                    if (_currentSearchPhrase is null)
                    {
                        viewHolderCity.ItemTitle.Text = city.Name;
                    }
                    else
                    {
                        SpannableString ss = new SpannableString(city.Name);
                        // Both phrase and name are stripped of diacritics, and the phrase is
                        // quoted, so a phrase like "a.b" matches only a literal dot; offsets found
                        // in the stripped name are applied to the original text.
                        Pattern pattern = Pattern.Compile(Pattern.Quote(_currentSearchPhrase.RemoveDiacritics()), RegexOptions.CaseInsensitive);
                        Matcher matcher = pattern.Matcher(city.Name.RemoveDiacritics());

                        // Every non-overlapping match gets its own span; for example, the phrase
                        // "an" in "Banan" colors offsets 1 to 3 and 3 to 5.
                        while (matcher.Find())
                        {
                            var foregroundSpan = new ForegroundColorSpan(Color.Rgb(18, 135, 255));
                            ss.SetSpan(foregroundSpan, matcher.Start(), matcher.End(), SpanTypes.ExclusiveExclusive);
                        }
                        viewHolderCity.ItemTitle.TextFormatted = ss;
                    }
                    break;

                case ItemListDataType.Header:
                    var viewHolderHeader = holder as ViewHolderCitySelectHeader;
                    // Header rows show whatever ToString returns for the item's Data.
                    viewHolderHeader.HeaderText.Text = _data[position].Data.ToString();
                    break;
            }
        }

        /// <summary>
        /// Only the two view types produced by GetItemViewType reach here, so the trailing null
        /// return is not hit by this adapter's own data.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case CellTypeCity:
                    var cityView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelect, parent, false);
                    // The holder receives OnCityCheckboxSelect, so a checkbox tap calls back into
                    // this adapter with the row's position.
                    return new ViewHolderCitySearch(cityView, OnCityCheckboxSelect);

                case CellTypeHeader:
                    var headerView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelectHeader, parent, false);
                    return new ViewHolderCitySelectHeader(headerView);

            }

            return null;
        }

        public override int GetItemViewType(int position)
        {
            var item = _data[position];
            switch (item.Type)
            {
                case ItemListDataType.Header:
                    return CellTypeHeader;

                default:
                    return CellTypeCity;
            }
        }

        //--------------------------------------------------------------------
        // MARK: Public methods

        public void SetData(IList<ItemListData> data)
        {
            _data = data;
            // Rebinds every visible row, which also applies any phrase stored earlier by
            // ChangeSearchPhrase.
            NotifyDataSetChanged();
        }

        public void ChangeSearchPhrase(string searchPhrase)
        {
            // No notify call is made; rows pick up the new highlighting only when they are next
            // bound, for example after SetData.
            _currentSearchPhrase = searchPhrase;
        }

        //--------------------------------------------------------------------
        // MARK: Helpers

        void OnCityCheckboxSelect(int position)
        {
            // Negative positions are dropped before they can index _data.
            if (position < 0) return;
            _view.OnItemListSelect(_data[position], position);
        }

        void UpdateCheckBox(CheckBox checkBox, bool isSelected)
        {
            // The checkbox look comes from its background drawable: the selected icon, or an empty
            // one.
            checkBox.SetBackgroundResource(isSelected ? Resource.Drawable.ic_city_selected : Resource.Drawable.ic_empty);
        }
    }
}
