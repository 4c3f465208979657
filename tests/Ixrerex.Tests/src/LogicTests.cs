using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using NordaZa;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The rules the screens rest on, through the presenters with their real interactors and the back end stand-in.
    /// </summary>
    public class LogicTests
    {
        private static async Task<IList<City>> StoreTowns(Action<IList<City>> change)
        {
            var repository = DIProvider.ModuleCity.ProvideLocalRepository();
            await repository.RemoveAllAsync();
            var towns = await HelperConfiguration.GetPredefinedCities();
            foreach (var town in towns)
            {
                town.IsPredefined = true;
            }
            change(towns);
            await repository.AddAsync(towns);
            return towns;
        }

        private static Fake StartSplash()
        {
            var view = Fake.Of<IViewSplash>(out var viewFake);
            viewFake.Answers["GetAppVersionName"] = () => "1.0.0";
            viewFake.Answers["GetAppVersionCode"] = () => "1";
            var routing = Fake.Of<IRoutingSplash>(out var routingFake);
            viewFake.Answers["GetVersionCheckDetails"] = () => new VersionCheckDetails { VersionCode = VersionCodeOnServer(), VersionName = "1.0.0" };
            new PresenterSplash(new InteractorSplash(), routing, view).UpdateView();
            return routingFake;
        }

        private static string VersionCodeOnServer() =>
            File.ReadAllText(Path.Combine(TestSetup.ApiDataFolder, "version.json")).Contains("\"versionCode\": \"7\"") ? "7" : "1";

        private static string WaitForRoute(Fake routing)
        {
            var routes = new[] { "GoToAppUpdateScreen", "GoToCitySelectScreen", "GoToMainScreen", "GoToRodoScreen" };
            for (var i = 0; i < 500; i++)
            {
                var taken = routes.Where(r => routing.Calls(r).Count > 0).ToList();
                if (taken.Count > 0)
                {
                    Thread.Sleep(100);
                    Assert.Single(routes, r => routing.Calls(r).Count > 0);
                    return taken.Single();
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("no route");
        }

        [Fact]
        public async Task SplashChoosesUpdateConsentCitySelectOrMain()
        {
            await DIProvider.ModuleCity.ProvideLocalRepository().RemoveAllAsync();
            Settings.Instance.SetRodoAccepted(false);
            Assert.Equal("GoToRodoScreen", WaitForRoute(StartSplash()));
            var stored = await DIProvider.ModuleCity.ProvideLocalRepository().QueryAsync(DIProvider.ModuleCity.ProvideLocalSpecification());
            Assert.Equal(5, stored.Data.Count(c => c.IsPredefined && !c.IsSelected));

            Settings.Instance.SetRodoAccepted(true);
            Assert.Equal("GoToCitySelectScreen", WaitForRoute(StartSplash()));
            await StoreTowns(towns => towns[0].IsSelected = true);
            Assert.Equal("GoToMainScreen", WaitForRoute(StartSplash()));

            var version = Path.Combine(TestSetup.ApiDataFolder, "version.json");
            var saved = File.ReadAllText(version);
            try
            {
                File.WriteAllText(version, saved.Replace("\"versionCode\": \"1\"", "\"versionCode\": \"7\""));
                Assert.Equal("GoToAppUpdateScreen", WaitForRoute(StartSplash()));
            }
            finally
            {
                File.WriteAllText(version, saved);
                Settings.Instance.SetRodoAccepted(false);
            }
        }

        [Fact]
        public async Task CitySelectListsSectionsSelectsAllAndNeedsATownToSubmit()
        {
            await StoreTowns(towns => towns.Add(new City { Id = "city-17", Name = "Kraków", IsSelected = true, Province = new CityTercUnit { Name = "małopolskie" } }));
            var view = Fake.Of<IViewCitySelect>(out var viewFake);
            var presenter = new PresenterCitySelect(new InteractorCitySelect(), Fake.Of<IRoutingCitySelect>(out _), view, isAndroid: true);
            presenter.UpdateView();

            var items = (IList<ItemListData>)viewFake.WaitFor("SetItemListData")[0];
            Assert.Equal(new[] { ItemListDataType.HeaderWithInfo, ItemListDataType.CitySelect, ItemListDataType.Header },
                items.Take(3).Select(i => i.Type));
            Assert.Equal("Gazeta Regionalna", items[2].Data);
            Assert.Equal(5, items.Count(i => i.Data is City city && city.IsPredefined));
            Assert.Equal(ItemListDataType.Footer, items.Last().Type);

            presenter.OnItemListSelect(items[1]);
            Assert.False((bool)viewFake.Calls("ShowSubmitButton").Last()[0]);
            presenter.OnResetButtonClick();
            Assert.True((bool)viewFake.Calls("ShowSubmitButton").Last()[0]);
            var selected = await DIProvider.ModuleCity.ProvideLocalRepository().QueryAsync(DIProvider.ModuleCity.ProvideLocalSelectedSpecification());
            Assert.Equal(5, selected.Data.Count);
        }

        [Fact]
        public async Task CitySearchGroupsTownsCommunesAndCountiesAndCountsTheSelection()
        {
            await StoreTowns(towns => { });
            var view = Fake.Of<IViewCitySearch>(out var viewFake);
            var presenter = new PresenterCitySearch(new InteractorCitySearch(), Fake.Of<IRoutingCitySearch>(out _), view, isAndroid: true);
            presenter.UpdateView();
            presenter.UpdateView();
            viewFake.WaitFor("SetCounter", 2);
            presenter.OnChangeSearchText("kartu");

            var items = (IList<ItemListData>)viewFake.WaitFor("SetItemListData", where: c => ((IList<ItemListData>)c[0]).Count > 0)[0];
            Thread.Sleep(700);
            Assert.Single(viewFake.Calls("SetItemListData"), c => ((IList<ItemListData>)c[0]).Count > 0);
            Assert.Equal(new[] { "Miejscowości", "Kartuzy", "Gminy", "Kartuzy", "Powiaty", "kartuski" },
                items.Select(i => i.Data is City city ? city.Name : (string)i.Data));

            presenter.OnItemListSelect(items[1]);
            Assert.Equal(1, viewFake.Calls("SetCounter").Last()[0]);
            presenter.OnItemListSelect(items[1]);
            Assert.Equal(0, viewFake.Calls("SetCounter").Last()[0]);
        }

        [Fact]
        public async Task HomeShowsTheCardsOfTheSelectedTownsWithTheirTitle()
        {
            await StoreTowns(towns => towns[0].IsSelected = true);
            await DIProvider.ModuleArticle.ProvideLocalRepository().RemoveAllAsync();
            Settings.Instance.SetUpdateTimestampForArticlesHome(0);
            var view = Fake.Of<IViewHome>(out var viewFake);
            new PresenterHome(new InteractorHome(), Fake.Of<IRoutingHome>(out _), view).UpdateView();

            var data = viewFake.WaitFor("SetArticleData");
            var articles = (IList<Article>)data[0];
            Assert.Equal("Gdańsk", viewFake.Calls("SetSelectedCityText").Single()[0]);
            Assert.NotEmpty(articles);
            Assert.All(articles, a => Assert.Equal("Gdańsk", a.City.Single()));
            Assert.Equal(articles.Count, data[1]);
            var count = articles.Count;
            var expected = count == 1 ? "1 nowy artykuł" : count % 100 > 4 && count % 100 < 22 ? $"{count} nowych artykułów" : count % 10 > 1 && count % 10 <= 4 ? $"{count} nowe artykuły" : $"{count} nowych artykułów";
            Assert.Equal(expected + " na temat Twojej okolicy", data[2]);
        }

        [Fact]
        public async Task BrowseListLoadsTheNextPageFiveRowsBeforeTheEnd()
        {
            await StoreTowns(towns => { towns[0].IsSelected = true; towns[1].IsSelected = true; towns[2].IsSelected = true; });
            var view = Fake.Of<IViewBrowseList>(out var viewFake);
            var presenter = new PresenterBrowseList(new InteractorBrowseList(), Fake.Of<IRoutingBrowseList>(out _), view);
            presenter.SetCategory(new Category { Id = 1, Name = "Wiadomości" });
            presenter.UpdateView();
            Assert.Equal(20, ((IList<Article>)viewFake.WaitFor("SetArticlesData")[0]).Count);

            presenter.OnScrollToCellIndex(14);
            Thread.Sleep(300);
            Assert.Single(viewFake.Calls("SetArticlesData"));
            presenter.OnScrollToCellIndex(15);
            var all = (IList<Article>)viewFake.WaitFor("SetArticlesData", 2)[0];
            Assert.True(all.Count > 20);
            Assert.Equal(all.Count, all.Select(a => a.Id).Distinct().Count());
            Assert.True((bool)viewFake.Calls("IsLastPage").Last()[0]);
            presenter.WillDestroy();
        }

        [Fact]
        public void EventBusDeliversOnlyToTheChannelAndSenderType()
        {
            var received = new List<string>();
            var subscriber = new object();
            EventBus.Instance.Subscribe<string>(subscriber, EventChannel.ScrollArticlesToBeginning, s => received.Add("text " + s));
            EventBus.Instance.Subscribe<string, long>(subscriber, EventChannel.MarkArticleAsOpened, (s, id) => received.Add("id " + id));

            EventBus.Instance.Send("a", EventChannel.ScrollArticlesToBeginning);
            EventBus.Instance.Send("b", EventChannel.SaveAppStateBeforeCitySelect);
            EventBus.Instance.Send(new List<int>(), EventChannel.ScrollArticlesToBeginning);
            EventBus.Instance.Send("c", EventChannel.MarkArticleAsOpened, 7L);
            EventBus.Instance.Unsubscribe<string>(subscriber, EventChannel.ScrollArticlesToBeginning);
            EventBus.Instance.Send("d", EventChannel.ScrollArticlesToBeginning);
            EventBus.Instance.Unsubscribe<string, long>(subscriber, EventChannel.MarkArticleAsOpened);

            Assert.Equal(new[] { "text a", "id 7" }, received);
        }
    }
}
