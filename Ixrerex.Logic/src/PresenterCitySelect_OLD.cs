/*
 * Runs a city-selection screen. It keeps an in-memory list of selected cities that mirrors the
 * interactor's stored selection, searches cities by phrase and shows the results, fills the search
 * phrase from the device location, and submits the selection. UpdateView loads the stored
 * selection into _selectedCities, which the selection handlers then edit. Each select or deselect
 * updates the list, stores the change through the interactor, updates the view, sends a stats
 * event, and then runs the search again for the current phrase so the result rows show the new
 * selection state. The private Show helpers switch between the list, error and no-connection
 * panels.
 */
using System;
using System.Collections.Generic;
using Ixrerex.DataSource;
using Plugin.Permissions.Abstractions;

namespace Ixrerex.Logic
{
    public sealed class PresenterCitySelect_OLD : PresenterBase<IInteractorCitySelect_OLD, IRoutingCitySelectOld, IViewCitySelectOld>, IPresenterCitySelectOld
    {
        /// <summary>
        /// Must hold a List&lt;City&gt;, because FindIndex calls cast it to that type; the
        /// constructor and UpdateView are the places that assign it.
        /// </summary>
        IList<City> _selectedCities;
        /// <summary>
        /// The latest search phrase; used to drop stale search results and to run the search again
        /// after the selection changes.
        /// </summary>
        string _phrase;
        /// <summary>
        /// Set while a city tap is being handled, so further taps are ignored until the awaited
        /// storage call and view updates finish.
        /// </summary>
        bool _citySelectAnimation;
        IHelperLocalisation _helperLocalisation;
        IHelperPermission _helperPermission;

        public PresenterCitySelect_OLD(IInteractorCitySelect_OLD interactor, IRoutingCitySelectOld routing, IViewCitySelectOld view, IHelperLocalisation helperLocalisation=null)
            : base(interactor, routing, view)
        {
            _selectedCities = new List<City>();
            // Without an injected helper, a HelperLocalisation built with two null arguments is
            // used.
            _helperLocalisation = helperLocalisation ?? new HelperLocalisation(null, null);
        }

        /// <summary>
        /// Loads the stored selection, replaces the in-memory list with it, and then refreshes
        /// every dependent part of the view from that list.
        /// </summary>
        public async void UpdateView()
        {
            var selectedCities = await Interactor.GetSelectedCityDataAsync();
            _selectedCities = selectedCities.Data;
            View.SetSelectedCityData(selectedCities.Data);
            ShowSelectedListView();
            ShowEmptyListView();
            ShowSubmitButton();
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_CitySelect, null);
        }

        public async void OnChangeSearchText(string phrase)
        {
            _phrase = phrase;

            // A null or empty phrase runs no query and shows the list holding only the geolocation
            // row.
            if (_phrase == null || _phrase.Length <= 0)
            {
                ShowEmptyListView();
                return;
            }

            var citiesByPhrase = await Interactor.GetCityDataAsync(phrase);

            // An answer for a phrase that has since changed is dropped.
            if (phrase != _phrase)
            {
                return;
            }

            // A status code other than these four leaves the view as it was.
            switch (citiesByPhrase.Status.Code)
            {
                case DataResponseStatusCode.Success:
                    ShowListView(citiesByPhrase.Data);
                    break;

                case DataResponseStatusCode.NoData:
                    ShowEmptyListView();
                    break;

                case DataResponseStatusCode.NoConnection:
                    ShowNoConnectionView();
                    break;

                case DataResponseStatusCode.UnknownError:
                    ShowErrorView();
                    break;
            }
        }

        public void OnClearSearchText()
        {
            ShowEmptyListView();
        }

        public async void OnItemListSelect(ItemListData item)
        {
            switch (item.Type)
            {
                case ItemListDataType.CitySelectGeolocation:
                    View.ShowLoadingLocalisation(true);

                    // Denied or Disabled opens the app's location settings, but the code does not
                    // return, so the locality lookup still runs. Only Unknown shows an error and
                    // stops. Any other status goes straight to the lookup.
                    var result = await _helperLocalisation.GetLocalisationPermissionStatusAsync();

                    if (result == PermissionStatus.Denied || result == PermissionStatus.Disabled)
                    {
                        View.OpenAppLocalisationSettings();
                    }

                    if (result == PermissionStatus.Unknown)
                    {
                        View.ShowLocalisationErrorMessage();
                        View.ShowLoadingLocalisation(false);
                        return;
                    }

                    string localityName = await _helperLocalisation.GetCurrentLocalityNameAsync();

                    // A null or empty locality name leaves the search phrase unchanged; the
                    // loading indicator is hidden in both cases.
                    if (!string.IsNullOrEmpty(localityName))
                    {
                        View.SetSearchPhrase(localityName);
                    }
                    
                    View.ShowLoadingLocalisation(false);
                    break;

                case ItemListDataType.CitySelect:
                    // Rows whose Data is not a City are ignored.
                    if (item.Data is City)
                    {
                        if (_citySelectAnimation)
                        {
                            return;
                        }

                        _citySelectAnimation = true;

                        var city = item.Data as City;

                        var parameters = new Dictionary<string, string>();
                        parameters.Add(Stats.SlugCityEventParameter, city.Slug);
                        if (city.IsSelected)
                        {
                            // deselect city
                            city.IsSelected = false;
                            city.SelectionTimestamp = 0;

                            // The city is found by Id rather than by reference, because the search
                            // result object and the stored one can be different instances. It is
                            // removed, stored and sent to the view only when found.
                            var index = ((List<City>)_selectedCities).FindIndex(c => (c.Id == city.Id));
                            if (index >= 0)
                            {
                                _selectedCities.RemoveAt(index);
                                await Interactor.RemoveSelectedCityAsync(city);

                                View.RemoveSelectedCity(index, city, true);
                                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_DeselectCity, Stats.ScreenName_CitySelect, parameters);
                            }
                        }
                        else
                        {
                            // select city
                            city.IsSelected = true;
                            city.SelectionTimestamp = GetCurrentUnixTimestamp();

                            // New selections go in at index 0, so the list runs newest first, and
                            // the view is given the same index.
                            _selectedCities.Insert(0, city);
                            await Interactor.AddSelectedCityAsync(city);

                            View.AddSelectedCity(0, city, true);
                            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_SelectCity, Stats.ScreenName_CitySelect, parameters);
                        }

                        // Runs the search again so the result rows show the changed IsSelected
                        // state. The call returns void and is not awaited, so the rest of this
                        // block runs before its results arrive.
                        OnChangeSearchText(_phrase);
                        ShowSubmitButton();
                        ShowSelectedListView();

                        _citySelectAnimation = false;
                    }
                    break;

                default:
                    break;
            }
        }

        public void OnSelectedCitySelect(City selectedCity)
        {
        }

        /// <summary>
        /// Finds the city by Id and removes it from the list and the view before the storage call.
        /// Afterwards, an empty phrase shows the geolocation-only list; any other phrase runs the
        /// search again so the removed city's row appears unselected.
        /// </summary>
        public async void OnDeleteSelectedCity(City selectedCity)
        {
            var index = ((List<City>)_selectedCities).FindIndex(c => (c.Id == selectedCity.Id));
            if (index >= 0)
            {
                var city = _selectedCities[index];

                // deselect city
                city.IsSelected = false;
                city.SelectionTimestamp = 0;

                _selectedCities.RemoveAt(index);
                View.RemoveSelectedCity(index, city, true);
                await Interactor.RemoveSelectedCityAsync(city);

                ShowSelectedListView();

                if (_phrase == null || _phrase.Length <= 0)
                {
                    ShowEmptyListView();
                }
                else
                {
                    OnChangeSearchText(_phrase);
                }

                ShowSubmitButton();
            }
        }

        public void OnSearchBarClick()
        {
        }

        public async void OnSubmitButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button Ready  -->  [Home]");
            // The count comes from the interactor's stored data, not from _selectedCities.
            var selectedCitiesCount = await Interactor.GetSelectedCitiesCount();
            var deviceId = Interactor.GetDeviceId();
            var parameters = new Dictionary<string, string>();
            parameters.Add(Stats.UserIdApp, deviceId);
            parameters.Add(Stats.UserSelectedCityCount, selectedCitiesCount.ToString());
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_TapOnDoneButton, Stats.ScreenName_CitySelect, parameters);

            // The article home timestamp is reset before going to the main screen.
            Interactor.ResetArticleHomeTimestamp();
            Routing.GoToMainScreen();
        }

        public void OnRefreshButtonClick()
        {
            // Runs the search again for the last phrase, which also resets the panels after a
            // connection or unknown error.
            OnChangeSearchText(_phrase);
        }

        public bool IsAnyCitySelected()
        {
            return _selectedCities.IsAnyCitySelected();
        }

        /// <summary>
        /// Each Show helper turns the other panels off before turning its own on, so only one of
        /// list, error and no-connection stays visible.
        /// </summary>
        void ShowNoConnectionView()
        {
            View.ShowErrorView(false);
            View.ShowListView(false);
            View.ShowNoConnectionView(true);
        }

        void ShowErrorView()
        {
            View.ShowNoConnectionView(false);
            View.ShowListView(false);
            View.ShowErrorView(true);
        }

        void ShowEmptyListView()
        {
            View.ShowErrorView(false);
            View.ShowNoConnectionView(false);
            View.ShowListView(true);

            // Even an empty list keeps the geolocation row, so location lookup stays reachable
            // without typing.
            IList<ItemListData> localisationItems = new List<ItemListData>();
            ItemListData localisationItem = new ItemListData
            {
                Type = ItemListDataType.CitySelectGeolocation,
            };
            localisationItems.Add(localisationItem);

            View.SetItemListData(localisationItems);
        }

        void ShowListView(IList<City> cities)
        {
            View.ShowErrorView(false);
            View.ShowNoConnectionView(false);
            View.ShowListView(true);

            IList<ItemListData> itemListData = new List<ItemListData>();

            // The geolocation row always comes first, followed by one CitySelect row per city; a
            // null list gives only the geolocation row.
            ItemListData localisationItem = new ItemListData
            {
                Type = ItemListDataType.CitySelectGeolocation,
            };
            itemListData.Add(localisationItem);

            if (cities != null)
            {
                foreach (var city in cities)
                {
                    ItemListData item = new ItemListData
                    {
                        Type = ItemListDataType.CitySelect,
                        Data = city
                    };

                    itemListData.Add(item);
                }
            }

            View.SetItemListData(itemListData);
        }

        void ShowSubmitButton()
        {
            // Same condition as ShowSelectedListView: the list is non-null and non-empty, and the
            // extension reports at least one selected city.
            if (_selectedCities != null && _selectedCities.Count > 0 && _selectedCities.IsAnyCitySelected())
            {
                View.ShowSubmitButton(true);
            }
            else
            {
                View.ShowSubmitButton(false);
            }
        }

        void ShowSelectedListView()
        {
            if (_selectedCities != null && _selectedCities.Count > 0 && _selectedCities.IsAnyCitySelected())
            {
                View.ShowSelectedListView(true);
            }
            else
            {
                View.ShowSelectedListView(false);
            }
        }

        private long GetCurrentUnixTimestamp()
        {
            // Local time converted by ToUnixTimestamp; stored as a city's SelectionTimestamp when
            // it is selected.
            return DateTime.Now.ToUnixTimestamp();
        }
    }
}
