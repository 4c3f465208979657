/*
 * Feeds a mixed list of town rows, plain headers, info headers and a footer into a RecyclerView.
 * GetItemViewType maps each item's ItemListDataType to a cell-type constant, OnCreateViewHolder
 * inflates the matching layout, and OnBindViewHolder casts the holder back by the same item type,
 * so the three switches must stay in step. Checkbox taps and the footer button report back to the
 * IViewCitySelect view, which owns the selection logic. SetData swaps in a new list and redraws
 * it.
 */
using System;
using System.Collections.Generic;

using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Android.Views;
using Android.Support.V7.Widget;

namespace Ixrerex.Droid.UI.Adapters
{
    /// <summary>
    /// Town-selection list with plain headers, headers with info, a footer button, and town rows.
    /// </summary>
    public class AdapterCitySelect : RecyclerView.Adapter
    {
        //--------------------------------------------------------------------
        // MARK: Variables

        public const int CellTypeCity = 0;
        /// <summary>
        /// The values only need to be distinct: GetItemViewType returns them and OnCreateViewHolder
        /// switches on them.
        /// </summary>
        public const int CellTypeHeader = 1;
        public const int CellTypeFooter = 2;
        public const int CellTypeHeaderWithInfo = 3;

        /// <summary>
        /// Replaced as a whole by SetData; positions reported by holders index into whichever list
        /// is current at tap time.
        /// </summary>
        IList<ItemListData> _data;
        IViewCitySelect _view;

        //--------------------------------------------------------------------
        // MARK: Contructors

        public override int ItemCount
        {
            get
            {
                return _data.Count;
            }
        }

        public AdapterCitySelect(IList<ItemListData> data, IViewCitySelect view)
        {
            _data = data;
            _view = view;
        }

        //--------------------------------------------------------------------
        // MARK: Overrides

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _data[position];

            // Each case casts with as, so the holder must be the kind OnCreateViewHolder built for
            // this item's type; a mismatch gives null and throws on the next line.
            switch (item.Type)
            {
                case ItemListDataType.HeaderWithInfo:
                    var viewHolderHeaderWithInfo = holder as ViewHolderCitySelectHeaderWithInfo;
                    // Header, info-header and footer labels all come from Data.ToString(), so Data
                    // may be any object whose ToString is the text to show.
                    viewHolderHeaderWithInfo.HeaderText.Text = _data[position].Data.ToString();
                    break;

                case ItemListDataType.Header:
                    var viewHolderHeader = holder as ViewHolderCitySelectHeader;
                    viewHolderHeader.HeaderText.Text = _data[position].Data.ToString();
                    break;

                case ItemListDataType.Footer:
                    var viewHolderFooter = holder as ViewHolderCitySelectFooter;
                    viewHolderFooter.FooterButton.Text = _data[position].Data.ToString();
                    break;

                case ItemListDataType.CitySelect:
                    // For CitySelect items Data must be a City; anything else becomes null here.
                    var city = _data[position].Data as City;

                    var viewHolderCity = holder as ViewHolderCitySelect;
                    viewHolderCity.ItemTitle.Text = city.Name;
                    viewHolderCity.ItemSubtitle.Text = city.GetCityTercDescription();

                    // Both the checked state and the background are set on every bind, so a
                    // recycled row that last showed a selected town is reset to this town's state.
                    viewHolderCity.ItemCheckbox.Checked = city.IsSelected;
                    UpdateCheckBox(viewHolderCity.ItemCheckbox, city.IsSelected);
                    break;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case CellTypeCity:
                    var cityView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelect, parent, false);
                    return new ViewHolderCitySelect(cityView, OnCityCheckboxSelect);

                case CellTypeHeaderWithInfo:
                    var headerWithInfoView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelectHeaderWithInfo, parent, false);
                    return new ViewHolderCitySelectHeaderWithInfo(headerWithInfoView);

                case CellTypeHeader:
                    var headerView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelectHeader, parent, false);
                    return new ViewHolderCitySelectHeader(headerView);

                case CellTypeFooter:
                    var footerView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemCitySelectFooter, parent, false);
                    // The footer button resets the selection through the view; the position it
                    // passes is ignored.
                    return new ViewHolderCitySelectFooter(footerView, SelectAllCities);
            }

            // Unreachable for items from this list, since GetItemViewType only returns the four
            // constants above.
            return null;
        }

        public override int GetItemViewType(int position)
        {
            var item = _data[position];
            switch (item.Type)
            {
                case ItemListDataType.HeaderWithInfo:
                    return CellTypeHeaderWithInfo;

                case ItemListDataType.Header:
                    return CellTypeHeader;

                case ItemListDataType.Footer:
                    return CellTypeFooter;

                // CitySelect and any type not listed land here, so a new ItemListDataType would
                // get a town cell that OnBindViewHolder leaves unbound.
                default:
                    return CellTypeCity;
            }
        }

        //--------------------------------------------------------------------
        // MARK: Public methods

        public void SetData(IList<ItemListData> data)
        {
            _data = data;
            // No finer change information is given, so every visible row is rebound.
            NotifyDataSetChanged();
        }

        //--------------------------------------------------------------------
        // MARK: Helpers

        void OnCityCheckboxSelect(int position)
        {
            // Unlike the search adapter, this passes no position and does not reject a negative
            // one, so a tap on an unbound holder would index out of range.
            _view.OnItemListSelect(_data[position]);
        }

        /// <summary>
        /// The position argument is unused; the parameter only matches the holder's callback
        /// signature.
        /// </summary>
        void SelectAllCities(int position)
        {
            _view.OnResetButtonClick();
        }

        /// <summary>
        /// The drawable, not the checkbox's own check mark, is what shows selection: a filled icon
        /// when selected, an empty one otherwise.
        /// </summary>
        void UpdateCheckBox(CheckBox checkBox, bool isSelected)
        {
            checkBox.SetBackgroundResource(isSelected ? Resource.Drawable.ic_city_selected : Resource.Drawable.ic_empty);
        }
    }
}
