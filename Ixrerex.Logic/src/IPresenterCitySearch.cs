/*
 * Declares the city search presenter's handlers for localisation, search text changes and
 * clearing, item selection, refresh and back, plus an argument-less UpdatePermission.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterCitySearch : IPresenterBase
    {
        void OnLocalisationButtonClick();
        void OnChangeSearchText(string phrase);
        void OnClearSearchText();
        void OnItemListSelect(ItemListData item);
        void OnSearchBarClick();
        void OnRefreshButtonClick();
        void OnButtonBackClick();
        void UpdatePermission();
    }
}
