/*
 * Declares the city search view: section and item list data, bool toggles for loading, list, no
 * results, no connection, error and info views, search phrase and counter setters, and
 * localisation status, settings and error calls.
 */
using System.Collections.Generic;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IViewCitySearch : IViewBase
    {
        void SetSectionListData(IList<SectionListData> data);
        void SetItemListData(IList<ItemListData> data);
        void ShowLoading(bool isLoading);
        void ShowListView(bool visible);
        void ShowNoResultsView(bool visible);
        void ShowNoConnectionView(bool visible);
        void ShowErrorView(bool visible);
        void ShowInfoView(bool visible);
        void OnRefreshButtonClick();
        void OnSearchBarClick();
        /// <summary>
        /// position defaults to -1 when the caller omits it, a value outside any zero-based index.
        /// </summary>
        void OnItemListSelect(ItemListData item, int position = -1);
        void SetSearchPhrase(string phrase);
        void SetCounter(int count);
        void ShowLoadingLocalisation(bool isLoading);
        void ShowLocalisationStatus(bool status);
        void OpenAppLocalisationSettings();
        void ShowLocalisationErrorMessage();
    }
}
