/*
 * Declares a city select presenter that, unlike IPresenterCitySelect, also handles search text and
 * acts on already selected City objects, which it can select or delete.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterCitySelectOld : IPresenterBase
    {
        void OnChangeSearchText(string phrase);
        void OnClearSearchText();
        void OnItemListSelect(ItemListData item);
        void OnSelectedCitySelect(City selectedCity);
        void OnDeleteSelectedCity(City selectedCity);
        void OnSearchBarClick();
        void OnSubmitButtonClick();
        void OnRefreshButtonClick();

        bool IsAnyCitySelected();
    }
}
