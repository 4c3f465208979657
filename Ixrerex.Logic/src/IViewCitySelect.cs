/*
 * Declares the city select view: section and item list data, submit button and list visibility
 * toggles, and item select and reset handlers.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public interface IViewCitySelect : IViewBase
    {
        void SetSectionListData(IList<SectionListData> data);
        void SetItemListData(IList<ItemListData> data);
        void ShowSubmitButton(bool visible);
        void ShowListView(bool visible);
        void OnItemListSelect(ItemListData item);
        void OnResetButtonClick();
    }
}
