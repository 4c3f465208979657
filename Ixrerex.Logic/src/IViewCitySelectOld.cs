/*
 * Declares the older city select view, which holds a list of selected City objects beside the item
 * list, with visibility toggles for both lists, empty search results, no connection and error
 * states.
 */
using System.Collections.Generic;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IViewCitySelectOld : IViewBase
    {
        void SetItemListData(IList<ItemListData> data);
        void SetSelectedCityData(IList<City> selectedCities);
        /// <summary>
        /// AddSelectedCity and RemoveSelectedCity each take an int index, the City and an animated
        /// flag.
        /// </summary>
        void AddSelectedCity(int index, City selectedCity, bool animated);
        void RemoveSelectedCity(int index, City selectedCity, bool animated);
        void ShowSubmitButton(bool visible);
        void ShowListView(bool visible);
        void ShowSelectedListView(bool visible);
        void ShowNoSearchCitiesView(bool visible);
        void ShowNoConnectionView(bool visible);
        void ShowErrorView(bool visible);
        void OnSelectedCitySelect(City selectedCity);
        void OnDeleteSelectedCity(City selectedCity);
        void OnRefreshButtonClick();
        void OnSearchBarClick();
        void OnItemListSelect(ItemListData item);
        void SetSearchPhrase(string phrase);
        /// <summary>
        /// Localisation calls cover a loading indicator, an error message and opening the app's
        /// localisation settings.
        /// </summary>
        void ShowLoadingLocalisation(bool isLoading);
        void ShowLocalisationErrorMessage();
        void OpenAppLocalisationSettings();
    }
}
