/*
 * Tests presenters with their real interactors and with fake views and routers from Fake.Of, which
 * records each call by member name and can answer members through its Answers table. Presenters
 * work asynchronously, so the tests wait for recorded calls with WaitFor or poll with
 * WaitForRoute. A few fixed sleeps then confirm that no further call arrives. The town state each
 * presenter starts from is written by StoreTowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The rules the screens rest on, through the presenters with their real interactors and the back end stand-in.
    /// </summary>
    public class LogicTests
    {
        /// <summary>
        /// Empties the city store, loads the preset towns, marks them all predefined, lets the test
        /// edit the list, stores it and returns the edited list.
        /// </summary>
        private static async Task<IList<City>> StoreTowns(Action<IList<City>> change)
        {
            var repository = DIProvider.ModuleCity.ProvideLocalRepository();
            await repository.RemoveAllAsync();
            var towns = await HelperConfiguration.GetPredefinedCities();
            foreach (var town in towns)
            {
                // The flag is set before change runs, so a town the test adds stays non-predefined
                // unless the test sets the flag itself.
                town.IsPredefined = true;
            }
            change(towns);
            await repository.AddAsync(towns);
            return towns;
        }

        /// <summary>
        /// Polls the router up to 500 times at 20 ms intervals, about ten seconds, for the first of
        /// the four routes to be called, and throws TimeoutException if none is.
        /// </summary>
        private static string WaitForRoute(Fake routing)
        {
            var routes = new[] { "GoToAppUpdateScreen", "GoToCitySelectScreen", "GoToMainScreen", "GoToRodoScreen" };
            for (var i = 0; i < 500; i++)
            {
                var taken = routes.Where(r => routing.Calls(r).Count > 0).ToList();
                if (taken.Count > 0)
                {
                    // Waits a further 100 ms and checks that only one route was taken, so a
                    // second, late navigation fails the test.
                    Thread.Sleep(100);
                    Assert.Single(routes, r => routing.Calls(r).Count > 0);
                    return taken.Single();
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("no route");
        }

        [Fact]
        public async Task SplashWithConsentAndNoTownStoresThePresetTownsAndOpensCitySelect()
        {
            await DIProvider.ModuleCity.ProvideLocalRepository().RemoveAllAsync();
            Settings.Instance.SetRodoAccepted(true);
            var view = Fake.Of<IViewSplash>(out var viewFake);
            // The fake view reports version 1.0.0 with code 1 and hands back the Android part of
            // the version check.
            viewFake.Answers["GetAppVersionName"] = args => "1.0.0";
            viewFake.Answers["GetAppVersionCode"] = args => "1";
            viewFake.Answers["GetVersionCheckDetails"] = args => ((VersionCheck)args[0]).Android;
            // UpdateView starts the splash flow, which ends in a call on the fake router.
            new PresenterSplash(new InteractorSplash(), Fake.Of<IRoutingSplash>(out var routing), view).UpdateView();

            Assert.Equal("GoToCitySelectScreen", WaitForRoute(routing));
            var stored = await DIProvider.ModuleCity.ProvideLocalRepository().QueryAsync(DIProvider.ModuleCity.ProvideLocalSpecification());
            // With consent and no towns, the splash stores the five preset towns as predefined and
            // unselected before opening city select.
            Assert.Equal(5, stored.Data.Count(c => c.IsPredefined && !c.IsSelected));
            // Puts consent back for the tests that follow.
            Settings.Instance.SetRodoAccepted(false);
        }

        [Fact]
        public async Task CitySelectListsATownWithoutAPaperAboveThePapersTowns()
        {
            // Kraków is selected but is not one of the preset towns.
            await StoreTowns(towns => towns.Add(new City { Id = "city-17", Name = "Kraków", IsSelected = true, Province = new CityTercUnit { Name = "małopolskie" } }));
            var view = Fake.Of<IViewCitySelect>(out var viewFake);
            var presenter = new PresenterCitySelect(new InteractorCitySelect(), Fake.Of<IRoutingCitySelect>(out _), view, isAndroid: true);
            presenter.UpdateView();

            var items = (IList<ItemListData>)viewFake.WaitFor("SetItemListData")[0];
            // A selected town outside the paper's area comes first, under an info header, ahead of
            // the header naming the paper.
            Assert.Equal(new[] { ItemListDataType.HeaderWithInfo, ItemListDataType.CitySelect, ItemListDataType.Header },
                items.Take(3).Select(i => i.Type));
            Assert.Equal("Kraków", ((City)items[1].Data).Name);
            Assert.Equal("Gazeta Regionalna", items[2].Data);
            // Deselecting it leaves no selected town, so the submit button is hidden.
            presenter.OnItemListSelect(items[1]);
            Assert.False((bool)viewFake.Calls("ShowSubmitButton").Last()[0]);
        }

        /// <summary>
        /// Tells whether the list passed in a SetItemListData call holds a town with the given
        /// name.
        /// </summary>
        private static bool Lists(object[] call, string town) => ((IList<ItemListData>)call[0]).Any(i => (i.Data as City)?.Name == town);

        [Fact]
        public async Task CitySearchSearchesAPhraseOnceAfterTheTypingPauseAndDropsALateAnswer()
        {
            await StoreTowns(towns => { });
            var interactor = new InteractorCitySearch();
            var held = new TaskCompletionSource<bool>();
            var gated = Fake.Of<IInteractorCitySearch>(out var interactorFake);
            // The fake interactor forwards every call to the real one, except that the search for
            // gdy waits on held, which keeps that answer back until the test releases it.
            interactorFake.Answers["GetSelectedCityDataAsync"] = args => interactor.GetSelectedCityDataAsync();
            interactorFake.Answers["GetCityDataAsync"] = args => (string)args[0] == "gdy"
                ? held.Task.ContinueWith(t => interactor.GetCityDataAsync("gdy")).Unwrap()
                : interactor.GetCityDataAsync((string)args[0]);
            var view = Fake.Of<IViewCitySearch>(out var viewFake);
            var presenter = new PresenterCitySearch(gated, Fake.Of<IRoutingCitySearch>(out _), view, isAndroid: true);
            presenter.UpdateView();
            // Waits for the first counter update so that the search starts from a loaded view.
            viewFake.WaitFor("SetCounter");
            presenter.OnChangeSearchText("kartu");

            viewFake.WaitFor("SetItemListData", where: c => ((IList<ItemListData>)c[0]).Count > 0);
            // After the first non-empty list, 700 ms pass without a second one, which shows the
            // phrase was searched only once.
            Thread.Sleep(700);
            Assert.Single(viewFake.Calls("SetItemListData"), c => ((IList<ItemListData>)c[0]).Count > 0);

            presenter.OnChangeSearchText("gdy");
            // The gdy search is now running and held; sopot is typed meanwhile and its answer is
            // shown.
            interactorFake.WaitFor("GetCityDataAsync", where: c => (string)c[0] == "gdy");
            presenter.OnChangeSearchText("sopot");
            viewFake.WaitFor("SetItemListData", where: c => Lists(c, "Sopot"));
            // Releasing gdy lets its late answer arrive, and the last list must still show Sopot,
            // so an answer for a phrase that is no longer current is dropped.
            held.SetResult(true);
            Thread.Sleep(500);
            Assert.True(Lists(viewFake.Calls("SetItemListData").Last(), "Sopot"));
        }

        [Fact]
        public async Task BrowseListLoadsTheNextPageFiveRowsBeforeTheEnd()
        {
            // Three selected towns give the category enough articles for more than one page.
            await StoreTowns(towns => { towns[0].IsSelected = true; towns[1].IsSelected = true; towns[2].IsSelected = true; });
            var view = Fake.Of<IViewBrowseList>(out var viewFake);
            var presenter = new PresenterBrowseList(new InteractorBrowseList(), Fake.Of<IRoutingBrowseList>(out _), view);
            presenter.SetCategory(new Category { Id = 1, Name = "Wiadomości" });
            presenter.UpdateView();
            // The first page has 20 rows.
            Assert.Equal(20, ((IList<Article>)viewFake.WaitFor("SetArticlesData")[0]).Count);

            // Row 14 is six rows before the end of 20 and must not load more; row 15 is five
            // before the end and must.
            presenter.OnScrollToCellIndex(14);
            Thread.Sleep(300);
            Assert.Single(viewFake.Calls("SetArticlesData"));
            presenter.OnScrollToCellIndex(15);
            var all = (IList<Article>)viewFake.WaitFor("SetArticlesData", 2)[0];
            Assert.True(all.Count > 20);
            // Ids stay distinct after the pages are joined.
            Assert.Equal(all.Count, all.Select(a => a.Id).Distinct().Count());
            // The last IsLastPage call reports true, so no further page is expected.
            Assert.True((bool)viewFake.Calls("IsLastPage").Last()[0]);
            // Stops the presenter's work before the test ends.
            presenter.WillDestroy();
        }
    }
}
