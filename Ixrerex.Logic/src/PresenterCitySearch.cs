/*
 * Runs a city search screen. Search text from the view goes through a throttled subject, is sent
 * to the interactor, and the result decides which of the view's panels is shown: info, list,
 * loading, error, no connection or no results. The presenter keeps a count of selected cities,
 * loaded in UpdateView and adjusted on each selection toggle, and caches the location permission
 * status that the location button acts on. UpdateView has to run before typed text reaches
 * OnNextChangePhrase, because it creates the subscription to the subject. Results are grouped by
 * Params.Order into a flat list with header rows on Android and into SectionListData otherwise.
 */
using Ixrerex.DataSource;
using QuadeTra;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace Ixrerex.Logic
{
    public class PresenterCitySearch : PresenterBase<IInteractorCitySearch, IRoutingCitySearch, IViewCitySearch>, IPresenterCitySearch
    {
        /// <summary>
        /// Throttle window in milliseconds: a phrase is searched only after 500 ms with no newer
        /// text, so typing "Kra" and then "Krak" within 500 ms sends only "Krak".
        /// </summary>
        private const int THROTTLE_TIME = 500;

        private IHelperLocalisation _helperLocalisation;
        private IHelperPermission _helperPermission;

        /// <summary>
        /// Number of selected cities shown in the view; CounterDecrement keeps it from going below
        /// zero.
        /// </summary>
        private int _counter;
        /// <summary>
        /// Last phrase that passed the throttle; OnNextChangePhrase compares against it to drop
        /// stale answers, and OnRefreshButtonClick sends it again.
        /// </summary>
        private string _phrase;
        /// <summary>
        /// Cached location permission status; OnLocalisationButtonClick reads it to decide whether
        /// to open the app settings before asking again.
        /// </summary>
        private PermissionStatus _permissionStatus;

        /// <summary>
        /// Starts with an empty string, so the subscription made in UpdateView gets "" after the
        /// throttle window and the empty list view is shown.
        /// </summary>
        private BehaviorSubject<string> _subjectOnChangeSearchText;
        /// <summary>
        /// Throttled values are delivered on this scheduler, so OnNextChangePhrase may run on a
        /// different thread from the one that called OnChangeSearchText.
        /// </summary>
        private IScheduler _throttleScheduler;

        /// <summary>
        /// True gives a flat item list with header rows; false gives a sectioned list.
        /// </summary>
        private bool _isAndroid;

        public PresenterCitySearch(IInteractorCitySearch interactor, IRoutingCitySearch routing, IViewCitySearch view, IHelperLocalisation helperLocalisation = null, IHelperPermission helperPermission = null, bool isAndroid = false) 
            : base(interactor, routing, view)
        {
            _helperLocalisation = helperLocalisation ?? new HelperLocalisation();
            _helperPermission = helperPermission ?? new HelperPermission();

            _subjectOnChangeSearchText = new BehaviorSubject<string>(string.Empty);
            _throttleScheduler = Scheduler.Default;

            _isAndroid = isAndroid;
        }

        /// <summary>
        /// Runs in a fixed order: counter, then permission label, then empty list, then the search
        /// subscription, so the first throttled phrase arrives after the counter and permission
        /// state are set.
        /// </summary>
        public async void UpdateView()
        {
            DataResponse<City> response = await Interactor.GetSelectedCityDataAsync();
            // Any non-success status, such as NoConnection, sets the counter to 0 and does not
            // keep the earlier value.
            if (response.Status.Code == DataResponseStatusCode.Success)
            {
                _counter = response.Data.Count;
            }
            else
            {
                _counter = 0;
            }
            View.SetCounter(_counter);

            _permissionStatus = await _helperPermission.CheckPermissionStatusAsync(Permission.Location);
            View.ShowLocalisationStatus(_permissionStatus == PermissionStatus.Granted);
            
            ShowEmptyListView();

            // Only the last phrase in each 500 ms quiet period reaches OnNextChangePhrase.
            _subjectOnChangeSearchText
                .Throttle(TimeSpan.FromMilliseconds(THROTTLE_TIME), _throttleScheduler)
                .Subscribe(phrase =>
                {
                    OnNextChangePhrase(phrase);
                });
        }

        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView(Stats.EventName_PageView_CitySearch, null);
        }

        public async void OnLocalisationButtonClick()
        {     
            // The loading indicator stays on across all awaited calls below and is turned off only
            // at the end.
            View.ShowLoadingLocalisation(true);
            QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySearch_TapOnLocation, Stats.ScreenName_CitySearch);

            // With Denied or Disabled, the settings are opened and the method then still goes on
            // to ask for the status again.
            if (_permissionStatus == PermissionStatus.Denied || _permissionStatus == PermissionStatus.Disabled)
            {
                View.OpenAppLocalisationSettings();
            }

            // The helper's answer replaces the cached status, so later clicks act on it.
            _permissionStatus = await _helperLocalisation.GetLocalisationPermissionStatusAsync();
            if (_permissionStatus == PermissionStatus.Granted)
            {
                string localityName = await _helperLocalisation.GetCurrentLocalityNameAsync();

                // A null or empty locality leaves the search phrase as it is, while location is
                // still shown as available.
                if (!string.IsNullOrEmpty(localityName))
                {
                    View.SetSearchPhrase(localityName);
                }
                View.ShowLocalisationStatus(true);
            }
            else
            {
                View.ShowLocalisationStatus(false);
            }

            View.ShowLoadingLocalisation(false);
        }

        public void OnChangeSearchText(string phrase)
        {
            // Only queues the raw text; searching happens after the throttle, in
            // OnNextChangePhrase.
            _subjectOnChangeSearchText.OnNext(phrase);
        }

        public void OnClearSearchText()
        {
            // Shows the empty view at once, without passing through the subject or its throttle.
            _phrase = string.Empty;
            ShowEmptyListView();
        }

        /// <summary>
        /// Toggles a city: deselecting clears the timestamp and then updates a predefined city or
        /// removes any other one; selecting stamps the current Unix time and then updates or adds
        /// it. The counter is pushed to the view even when item.Data is not a City.
        /// </summary>
        public async void OnItemListSelect(ItemListData item)
        {
            if (item.Data is City)
            {
                City city = item.Data as City;
                var stats = new Dictionary<string, string>();
                stats.Add(Stats.SlugCityEventParameter, city.Slug);

                if (city.IsSelected)
                {
                    QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySearch_DeselectCity, Stats.ScreenName_CitySearch, stats);
                    
                    city.IsSelected = false;
                    city.SelectionTimestamp = 0;

                    // Predefined cities stay stored with IsSelected false, while other cities are
                    // removed.
                    if (city.IsPredefined)
                    {
                        await Interactor.UpdateCityAsync(city);
                    }
                    else
                    {
                        await Interactor.RemoveCityAsync(city);
                    }

                    CounterDecrement();
                }
                else
                {
                    QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySearch_SelectCity, Stats.ScreenName_CitySearch, stats);

                    city.IsSelected = true;
                    city.SelectionTimestamp = GetCurrentUnixTimestamp();

                    if (city.IsPredefined)
                    {
                        await Interactor.UpdateCityAsync(city);
                    }
                    else
                    {
                        await Interactor.AddCityAsync(city);
                    }                    

                    // Only selecting clears the search text; a deselect keeps it.
                    View.SetSearchPhrase(string.Empty);
                    CounterIncrement();
                }
            }
            View.SetCounter(_counter);
        }

        public void OnSearchBarClick()
        {
            
        }

        public void OnRefreshButtonClick()
        {
            // Sends the stored phrase through the throttle again, for example to retry after the
            // no-connection view. Before any phrase has passed, _phrase is null, which
            // OnNextChangePhrase treats as empty.
            OnChangeSearchText(_phrase);
        }

        public void OnButtonBackClick()
        {
            QuadeTraManager.SendCybetorPageView("button Back CitySearch  -->  [CitySelect]");
            QuadeTraManager.SendStatsForEvent(Stats.EventName_CitySearch_TapOnBack, Stats.ScreenName_CitySearch);

            Routing.GoToCitySelectScreen();
        }

        public async void UpdatePermission()
        {
            _permissionStatus = await _helperPermission.CheckPermissionStatusAsync(Permission.Location);
            View.ShowLocalisationStatus(_permissionStatus == PermissionStatus.Granted);
        }

        private async void OnNextChangePhrase(string phrase)
        {
            // Stored before the await, so a newer phrase that arrives during the request
            // overwrites it and causes this answer to be dropped below.
            _phrase = phrase;

            if (string.IsNullOrEmpty(phrase))
            {
                ShowEmptyListView();
            }
            else
            {
                View.ShowLoading(true);
                // All panels are hidden while the request runs, leaving only the loading
                // indicator.
                ClearView();

                DataResponse<City> response = await Interactor.GetCityDataAsync(phrase);
                // An answer for a phrase that has since changed is dropped; the current phrase
                // shows its own answer, or the empty list.
                if (phrase != _phrase)
                {
                    return;
                }

                // Any status other than Success, NoData or NoConnection shows the error view.
                switch (response.Status.Code)
                {
                    case DataResponseStatusCode.Success:
                        ShowListView(response.Data);
                        break;
                    case DataResponseStatusCode.NoData:
                        ShowNoDataView();
                        break;
                    case DataResponseStatusCode.NoConnection:
                        ShowNoConnectionView();
                        break;
                    default:
                        ShowErrorView();
                        break;
                }

                // Reached only when the answer matches the current phrase; when an answer is
                // dropped, turning the indicator off is left to the call for the newer phrase.
                View.ShowLoading(false);
            }
        }

        private void ShowListView(IList<City> cities)
        {
            View.ShowErrorView(false);
            View.ShowNoConnectionView(false);
            View.ShowNoResultsView(false);
            View.ShowInfoView(false);

            if (_isAndroid)
            {
                // The same City list is converted into the form each platform's view takes.
                View.SetItemListData(ConvertToItemList(cities));
            }
            else
            {
                View.SetSectionListData(ConvertToSectionList(cities));
            }

            View.ShowListView(true);
        }

        private void ShowEmptyListView()
        {
            View.ShowLoading(false);
            View.ShowInfoView(true);
            View.ShowListView(false);
            View.ShowErrorView(false);
            View.ShowNoConnectionView(false);
            View.ShowNoResultsView(false);

            // An empty list is converted so that the view's old results are replaced; both
            // converters return an empty list for empty input.
            IList<City> cities = new List<City>();

            if (_isAndroid)
            {
                View.SetItemListData(ConvertToItemList(cities));
            }
            else
            {
                View.SetSectionListData(ConvertToSectionList(cities));
            }
        }

        private void ShowErrorView()
        {
            View.ShowErrorView(true);

            View.ShowInfoView(false);
            View.ShowNoConnectionView(false);
            View.ShowListView(false);
            View.ShowNoResultsView(false);
        }

        private void ShowNoConnectionView()
        {
            View.ShowNoConnectionView(true);

            View.ShowInfoView(false);
            View.ShowErrorView(false);
            View.ShowListView(false);
            View.ShowNoResultsView(false);
        }

        private void ShowNoDataView()
        {
            View.ShowNoResultsView(true);

            View.ShowInfoView(false);
            View.ShowErrorView(false);
            View.ShowListView(false);
            View.ShowNoConnectionView(false);
        }

        /// <summary>
        /// Hides every panel but leaves the loading indicator as it is.
        /// </summary>
        private void ClearView()
        {
            View.ShowNoResultsView(false);
            View.ShowInfoView(false);
            View.ShowErrorView(false);
            View.ShowListView(false);
            View.ShowNoConnectionView(false);
        }

        private long GetCurrentUnixTimestamp()
        {
            // Uses local time through the ToUnixTimestamp extension.
            return DateTime.Now.ToUnixTimestamp();
        }

        private void CounterIncrement()
        {
            _counter++;
        }

        private void CounterDecrement()
        {
            // A deselect at a count of 0 leaves the count at 0.
            if (_counter > 0)
            {
                _counter--;
            }
        }

        /// <summary>
        /// Builds three sections whose headers come from Constants, fills them by Params.Order, and
        /// then drops the empty ones, so a search that returns only cities with Order "7" yields a
        /// single section.
        /// </summary>
        private IList<SectionListData> ConvertToSectionList(IList<City> cities)
        {
            if (cities == null || cities.Count < 1)
            {
                return new List<SectionListData>();
            }

            IList<SectionListData> sections = new List<SectionListData>()
            {
                new SectionListData()
                {
                    Header = Constants.CitySearchCityHeaderTitle,
                    Footer = "",
                    Items = new List<ItemListData>()
                },
                new SectionListData()
                {
                    Header = Constants.CitySearchCommuneHeaderTitle,
                    Footer = "",
                    Items = new List<ItemListData>()
                },
                new SectionListData()
                {
                    Header = Constants.CitySearchCountyHeaderTitle,
                    Footer = "",
                    Items = new List<ItemListData>()
                }
            };

            foreach (var city in cities)
            {
                ItemListData item = new ItemListData()
                {
                    Type = ItemListDataType.CitySelect,
                    Data = city
                };

                // The checks are independent, and a city whose Order matches none of "10", "8",
                // "7" or "4" is left out of every section.
                if (city.Params.Order.Equals("10") || city.Params.Order.Equals("8"))
                {
                    // Miasta
                    sections[0].Items.Add(item);
                }
                if (city.Params.Order.Equals("7"))
                {
                    // Gminy
                    sections[1].Items.Add(item);
                }
                if (city.Params.Order.Equals("4"))
                {
                    // Powiaty
                    sections[2].Items.Add(item);
                }
            }

            return sections.Where(s => s.Items.Count > 0).ToList();
        }

        /// <summary>
        /// Uses the same grouping as ConvertToSectionList but produces one list. Each non-empty
        /// group is written as a Header item, whose Data is the title string, followed by its
        /// cities. For example, two cities with Order "10" and one with Order "4" give [city
        /// header, c1, c2, county header, c3].
        /// </summary>
        private IList<ItemListData> ConvertToItemList(IList<City> cities)
        {
            if (cities == null || cities.Count < 1)
            {
                return new List<ItemListData>();
            }

            IList<ItemListData> cityItems = new List<ItemListData>();
            IList<ItemListData> communeItems = new List<ItemListData>();
            IList<ItemListData> countyItems = new List<ItemListData>();

            foreach (var city in cities)
            {
                ItemListData item = new ItemListData()
                {
                    Type = ItemListDataType.CitySelect,
                    Data = city
                };

                if (city.Params.Order.Equals("10") || city.Params.Order.Equals("8"))
                {
                    // Miasta
                    cityItems.Add(item);
                }
                if (city.Params.Order.Equals("7"))
                {
                    // Gminy
                    communeItems.Add(item);
                }
                if (city.Params.Order.Equals("4"))
                {
                    // Powiaty
                    countyItems.Add(item);
                }
            }

            // Groups always appear in the order city, commune, county, whatever order the input
            // has.
            List<ItemListData> items = new List<ItemListData>();
            if(cityItems.Count > 0)
            {
                items.Add(new ItemListData() { Type = ItemListDataType.Header, Data = Constants.CitySearchCityHeaderTitle });
                items.AddRange(cityItems);
            }
            if(communeItems.Count > 0)
            {
                items.Add(new ItemListData() { Type = ItemListDataType.Header, Data = Constants.CitySearchCommuneHeaderTitle });
                items.AddRange(communeItems);
            }
            if(countyItems.Count > 0)
            {
                items.Add(new ItemListData() { Type = ItemListDataType.Header, Data = Constants.CitySearchCountyHeaderTitle });
                items.AddRange(countyItems);
            }

            return items;
        }
    }
}
