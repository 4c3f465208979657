/*
 * Feeds a RecyclerView with category names and tracks one selected index, drawn with white text on
 * a pink gradient while the others are grey. Each ViewHolderBrowseCategory reports its tapped
 * position to CategorySelectEvent, which moves the selection, redraws all cells and then tells the
 * IViewBrowse which category was chosen.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class AdapterBrowseCategory : RecyclerView.Adapter
    {
        IList<Category> _data;
        IViewBrowse _viewBrowse;
        /// <summary>
        /// Defaults to 0, so the first category is drawn as selected until another index is set.
        /// </summary>
        int _selectedCategoryIndex;

        public override int ItemCount => _data.Count;

        public AdapterBrowseCategory(IList<Category> categories, IViewBrowse viewBrowse)
        {
            _data = categories;
            _viewBrowse = viewBrowse;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ViewHolderBrowseCategory viewHolder = holder as ViewHolderBrowseCategory;

            var itemModel = _data[position];
            if (itemModel != null)
            {
                viewHolder.CellTitle.Text = itemModel.Name;
            }

            // Both colour and background are set on every binding because holders are recycled and
            // would otherwise keep the look of a previously selected cell.
            viewHolder.CellTitle.SetTextColor(position == _selectedCategoryIndex ? Android.Graphics.Color.ParseColor("#ffffff") : Android.Graphics.Color.ParseColor("#a2a2a2"));
            viewHolder.CellWrapper.SetBackgroundResource(position == _selectedCategoryIndex ? Resource.Drawable.gradient_accent_pink : Resource.Drawable.category_cell_color_unselected);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.item_browse_category, parent, false);
            return new ViewHolderBrowseCategory(itemView, CategorySelectEvent);
        }

        public void SetCategoryData(IList<Category> data)
        {
            _data = data;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Changes only the highlight; unlike a tap, it does not notify the IViewBrowse.
        /// </summary>
        public void SetSelectedCategoryIndex(int index)
        {
            _selectedCategoryIndex = index;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Negative positions and a tap on the already selected category are ignored. For a new
        /// position the cells are redrawn first, then OnCategoryClick and
        /// DisplayCategoryList(category, true) receive the same item.
        /// </summary>
        private void CategorySelectEvent(int position)
        {
            if (position >= 0 && position <= (_data?.Count) && position != _selectedCategoryIndex)
            {
                _selectedCategoryIndex = position;
                NotifyDataSetChanged();
                _viewBrowse.OnCategoryClick(_data[position]);
                _viewBrowse.DisplayCategoryList(_data[position], true);
            }
        }
    }
}
