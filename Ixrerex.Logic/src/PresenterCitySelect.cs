/*
 * Drives the city-selection screen. UpdateView loads cities from the interactor into _cities,
 * which every later handler reads and changes in place. The cities are rendered either as a flat
 * item list when built for Android or as grouped sections, and the submit button is shown only
 * while some city is selected. Item taps and the reset button change IsSelected, send a stats
 * event, hand the changed cities to the interactor to persist, and redraw. The add and submit
 * buttons clear deselected non-predefined cities through the interactor before routing away, and
 * submit also resets the home articles timestamp.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class PresenterCitySelect : PresenterBase<IInteractorCitySelect, IRoutingCitySelect, IViewCitySelect>, IPresenterCitySelect
    {
        /// <summary>
        /// Starts empty so the handlers and IsAnyCitySelected have a list before UpdateView
        /// finishes; UpdateView then replaces it with the loaded list.
        /// </summary>
        private IList<City> _cities = new List<City>();
        /// <summary>
        /// True selects the flat list from ConvertToItemList; false selects the sections from
        /// ConvertToSectionList.
        /// </summary>
        private bool _isAndroid;
        public PresenterCitySelect(IInteractorCitySelect interactor, IRoutingCitySelect routing, IViewCitySelect view, bool isAndroid = false) :
                                   base(interactor, routing, view)
        {
            _isAndroid = isAndroid;
        }

        #region IPresenterCitySelect implementation
        /// <summary>
        /// Declared async void, so callers cannot await it; the view changes only after the query
        /// completes.
        /// </summary>
        public async void UpdateView()
        {
            DataResponse<City> response = await Interactor.GetCityDataAsync();

            // Assigned before the switch. On NoData it is replaced with an empty list, while on
            // UnknownError whatever Data holds is kept, and both converters turn null or empty
            // input into no rows.
            _cities = response.Data;

            switch (response.Status.Code)
            {
                case DataResponseStatusCode.Success:
                    View.ShowListView(true);
                    break;
                case DataResponseStatusCode.UnknownError:
                    View.ShowListView(false);
                    break;
                case DataResponseStatusCode.NoData:
                    _cities = new List<City>();
                    View.ShowListView(false);
                    break;
            }

            if (_isAndroid)
            {
                View.SetItemListData(ConvertToItemList(_cities));
            }
            else
            {
                View.SetSectionListData(ConvertToSectionList(_cities));
            }
            View.ShowSubmitButton(IsAnyCitySelected());
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_CitySelect);
        }

        public void OnItemListSelect(ItemListData item)
        {
            // A tap on an item whose Data is not a City changes nothing but still refreshes the
            // submit button.
            if (item.Data is City)
            {
                City selectedCity = item.Data as City;
                // Looks the city up by Id so the change lands on the presenter's own instance;
                // Single throws if no city, or more than one, has that Id.
                City cityToUpdate = _cities.Single(c => c.Id == selectedCity.Id);
                var statsParam = new Dictionary<string, string>();
                statsParam.Add(Stats.SlugCityEventParameter, cityToUpdate.Slug);
                // The event is picked from the state before toggling: a selected city sends the
                // deselect event and an unselected one sends the select event.
                if (cityToUpdate.IsSelected)
                    QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_DeselectCity, Stats.ScreenName_CitySelect, statsParam);
                else
                    QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_SelectCity, Stats.ScreenName_CitySelect, statsParam);
                cityToUpdate.IsSelected = !selectedCity.IsSelected;
                // Only the tapped city is passed on, and the task is not awaited, so the redraw
                // below uses the in-memory list straight away.
                Interactor.UpdateCityAsync(new List<City>() { cityToUpdate });
                if (_isAndroid)
                {
                    View.SetItemListData(ConvertToItemList(_cities));
                }
                else
                {
                    View.SetSectionListData(ConvertToSectionList(_cities));
                }
            }
            View.ShowSubmitButton(IsAnyCitySelected());
        }

        public void OnAddButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button Add City -->  [CitySearch]");
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_TapOnAddCityButton, Stats.ScreenName_CitySelect);
            Interactor.ClearDeselectedCitiesAsync();
            Routing.GoToCitySearchScreen();
        }

        public void OnResetButtonClick()
        {
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_TapOnAllCityButton, Stats.ScreenName_CitySelect);
            // Only predefined cities are forced to selected, and additional cities keep their
            // state; the whole list is then handed to UpdateCityAsync.
            foreach (City city in _cities.Where(c => c.IsPredefined).ToList())
            {
                city.IsSelected = true;
            }
            Interactor.UpdateCityAsync(_cities);
            if (_isAndroid)
            {
                View.SetItemListData(ConvertToItemList(_cities));
            }
            else
            {
                View.SetSectionListData(ConvertToSectionList(_cities));
            }
            View.ShowSubmitButton(IsAnyCitySelected());
        }

        public void OnSubmitButtonClick()
        {
            QuadeTra.QuadeTraManager.SendCybetorPageView("button Ready  -->  [Home]");
            QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySelect_TapOnDoneButton, Stats.ScreenName_CitySelect);
            Interactor.ClearDeselectedCitiesAsync();
            Interactor.ResetArticleHomeTimestamp();
            Routing.GoToMainScreen();
        }

        public bool IsAnyCitySelected()
        {
            return _cities.IsAnyCitySelected();
        }

        /// <summary>
        /// Puts additional (non-predefined) cities in section 0 and predefined cities in section 1,
        /// keeping input order within each. For example, 2 additional and 3 predefined cities give
        /// both sections, with section 1's footer blanked because 3 is below 5. With no additional
        /// cities, the final filter drops the empty first section.
        /// </summary>
        private IList<SectionListData> ConvertToSectionList(IList<City> cities)
        {
            if (cities == null || cities.Count < 1)
                return new List<SectionListData>();

            IList<SectionListData> sections = new List<SectionListData>()
            {
                new SectionListData()
                {
                    Header = Constants.CitySelectAdditionalHeaderTitle,
                    Footer = string.Empty,
                    Items = new List<ItemListData>()
                },
                new SectionListData()
                {
                    Header = "Gazeta Regionalna",
                    Footer = Constants.CitySelectPredefinedFooterTitle,
                    Items = new List<ItemListData>()
                },
            };

            foreach (var city in cities)
            {
                if (city.IsPredefined)
                    sections[1].Items.Add(new ItemListData()
                    {
                        Type = ItemListDataType.CitySelect,
                        Data = city
                    });
                else
                    sections[0].Items.Add(new ItemListData()
                    {
                        Type = ItemListDataType.CitySelect,
                        Data = city
                    });
                
            }
            if (sections[1].Items.Count < 5)
            {
                sections[1].Footer = string.Empty;
            }
            return sections.Where(s => s.Items.Count > 0).ToList();
        }

        /// <summary>
        /// Emits a header before each non-empty group, additional cities first, and only the first
        /// header uses HeaderWithInfo. For example, no additional cities and 4 predefined cities
        /// give a HeaderWithInfo row, the 4 cities and a Footer row, 6 items in all.
        /// </summary>
        private IList<ItemListData> ConvertToItemList(IList<City> cities)
        {
            if (cities == null || cities.Count < 1)
                return new List<ItemListData>();

            List<ItemListData> items = new List<ItemListData>();

            List<ItemListData> aditional = GetAditionalList(cities);
            List<ItemListData> predefined = GetPredefinedList(cities);

            // Set to false after the additional group, so a predefined header that follows becomes
            // a plain Header.
            bool useBigHeader = true;
            if (aditional.Any())
            {
                items.Add(new ItemListData()
                {
                    Type = useBigHeader ? ItemListDataType.HeaderWithInfo : ItemListDataType.Header,
                    Data = Constants.CitySelectAdditionalHeaderTitle
                });
                items.AddRange(aditional);
                useBigHeader = false;
            }
            if (predefined.Any())
            {
                items.Add(new ItemListData()
                {
                    Type = useBigHeader ? ItemListDataType.HeaderWithInfo : ItemListDataType.Header,
                    Data = "Gazeta Regionalna"
                });
                items.AddRange(predefined);
                // Here the footer row needs at least 4 predefined cities.
                if (predefined.Count >= 4)
                    items.Add(new ItemListData()
                    {
                        Type = ItemListDataType.Footer,
                        Data = Constants.CitySelectPredefinedFooterTitle
                    });

            }

            return items;
        }

        /// <summary>
        /// Together with GetPredefinedList, which takes the opposite filter, this places every city
        /// in exactly one group as a CitySelect item.
        /// </summary>
        private List<ItemListData> GetAditionalList(IList<City> cities)
        {
            return cities.Where(city => !city.IsPredefined)
                               .Select(city => new ItemListData()
                               {
                                   Type = ItemListDataType.CitySelect,
                                   Data = city
                               }).ToList();
        }

        private List<ItemListData> GetPredefinedList(IList<City> cities)
        {
            return cities.Where(city => city.IsPredefined)
                               .Select(city => new ItemListData()
                               {
                                   Type = ItemListDataType.CitySelect,
                                   Data = city
                               }).ToList();
        }
        #endregion
    }
}
