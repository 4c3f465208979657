using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Ixrerex.DataSource;
using Xunit;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The remote jobs against the back end stand-in, through the repositories as DIProvider wires them.
    /// </summary>
    public class DataRemoteTests
    {
        private static readonly string[] CityTypes = { "city", "county", "commune", "area" };

        [Fact]
        public async Task VersionCheckReadsTheAndroidDetails()
        {
            var response = await DIProvider.ModuleVersionCheck.ProvideRemoteRepository().QueryAsync(DIProvider.ModuleVersionCheck.ProvideRemoteSpecification());
            Assert.Equal(DataResponseStatusCode.Success, response.Status.Code);
            Assert.Equal("1.0.0", response.Data.Single().Android.VersionName);
            Assert.StartsWith("market://", response.Data.Single().Android.StoreUrl);
        }

        [Fact]
        public async Task CategoriesAreFetchedStoredAndReadBackInOrder()
        {
            var response = await DIProvider.ModuleCategory.ProvideMixRepository().QueryAsync(DIProvider.ModuleCategory.ProvideMixSpecification());
            var stored = await DIProvider.ModuleCategory.ProvideLocalRepository().QueryAsync(DIProvider.ModuleCategory.ProvideLocalSpecification());
            Assert.Equal(7, response.Data.Count);
            Assert.Equal(Enumerable.Range(0, 7), stored.Data.OrderBy(c => c.Index).Select(c => c.Index));
            Assert.Equal("Wiadomości", stored.Data.Single(c => c.Index == 0).Name);
        }

        [Fact]
        public async Task CitySearchMergesTheLocalSelection()
        {
            var local = DIProvider.ModuleCity.ProvideLocalRepository();
            await local.RemoveAllAsync();
            var gdansk = new City { Id = "city-1", Name = "Gdańsk", IsSelected = true, IsPredefined = true, SelectionTimestamp = 9, Province = new CityTercUnit(), County = new CityTercUnit(), Commune = new CityTercUnit() };
            await local.AddAsync(new[] { gdansk });

            var found = await DIProvider.ModuleCity.ProvideMixRepository().QueryAsync(null, new CityRequestParamsBundle("gdansk", CityTypes));
            var town = found.Data.Single(c => c.Id == "city-1");
            Assert.True(town.IsSelected && town.IsPredefined);
            Assert.Equal("gdansk", town.Slug);
            Assert.Equal("10", town.Params.Order);
            Assert.False(found.Data.Single(c => c.Type == "commune").IsSelected);
        }

        [Fact]
        public async Task HomeArticlesOfAllPagesAreStoredAndReadFromTheStore()
        {
            var dayAgo = DateTime.Now.AddDays(-1);
            var bundle = new ArticleHomeRequestParamsBundle("2261011,2262011,2264011", "0933016,0934735,0934950", dayAgo.ToApiFormatString(), dayAgo.ToUnixTimestamp());
            Settings.Instance.SetUpdateTimestampForArticlesHome(0);

            var response = await DIProvider.ModuleArticle.ProvideMixRepository().QueryAsync(DIProvider.ModuleArticle.ProvideMixSpecification(), bundle);

            Assert.True(response.Data.Count > Api.ArticleBrowsePageSize, "more than one page");
            Assert.All(response.Data, a => Assert.True(a.IsHomeArticle && a.EditedTimestamp > dayAgo.ToUnixTimestamp()));
            Assert.Equal(response.Data.OrderByDescending(a => a.EditedTimestamp).Select(a => a.Id), response.Data.Select(a => a.Id));
            Assert.NotEqual(0, Settings.Instance.GetUpdateTimestampForArticlesHome());
        }

        [Fact]
        public async Task BrowseListIsReadPageByPage()
        {
            var repository = DIProvider.ModuleArticle.ProvideBrowseRemoteRepository();
            var specification = DIProvider.ModuleArticle.ProvideBrowseRemoteSpecification();
            var towns = ("2261011,2262011,2264011", "0933016,0934735,0934950");
            var first = await repository.QueryAsync(specification, new ArticleBrowseRequestParamsBundle(towns.Item1, towns.Item2, "Wiadomości", DateTime.Now.ToUnixTimestamp(), 1));
            var second = await repository.QueryAsync(specification, new ArticleBrowseRequestParamsBundle(towns.Item1, towns.Item2, "Wiadomości", first.Data.Last().EditedTimestamp, 2));

            Assert.Equal(20, first.Data.Count);
            Assert.Equal(2, first.Pagination.pages);
            Assert.Equal(2, second.Pagination.page);
            Assert.NotEmpty(second.Data);
            Assert.Empty(first.Data.Select(a => a.Id).Intersect(second.Data.Select(a => a.Id)));
            var sport = await repository.QueryAsync(specification, new ArticleBrowseRequestParamsBundle(towns.Item1, towns.Item2, "Sport", DateTime.Now.ToUnixTimestamp(), 1));
            Assert.InRange(sport.Data.Count, 1, first.Data.Count - 1);
        }

        [Fact]
        public async Task ConsentIsSentWithTheDeviceIdentifier()
        {
            var response = await DIProvider.ModuleRodoAcceptance.ProvideRemoteRepository().QueryAsync(
                DIProvider.ModuleRodoAcceptance.ProvideRemoteSpecification(), new RodoAcceptanceRequestParamsBundle(new RodoAcceptance(true, false), "device-7"));
            Assert.Equal(DataResponseStatusCode.Success, response.Status.Code);
            var kept = await new HttpClient().GetStringAsync(TestSetup.ApiUrl + "/rodo.js");
            Assert.Contains("{\"pp_an\":true,\"pp_pr\":false,\"identifier\":\"device-7\"", kept);
        }

        [Fact]
        public async Task OfflineServerErrorAndEmptyAnswersHaveTheirCodes()
        {
            var categories = DIProvider.ModuleCategory.ProvideRemoteRepository();
            try
            {
                DeviceState.IsOnline = false;
                var offline = await categories.QueryAsync(DIProvider.ModuleCategory.ProvideRemoteSpecification());
                Assert.Equal(DataResponseStatusCode.NoConnection, offline.Status.Code);
            }
            finally
            {
                DeviceState.IsOnline = true;
            }

            var category = Path.Combine(TestSetup.ApiDataFolder, "category.json");
            var saved = File.ReadAllText(category);
            try
            {
                File.WriteAllText(category, "not json");
                var error = await categories.QueryAsync(DIProvider.ModuleCategory.ProvideRemoteSpecification());
                Assert.Equal(DataResponseStatusCode.UnknownError, error.Status.Code);
                Assert.Contains(DeviceState.TakeLog(), line => line.StartsWith("AppCenter.Crashes"));
            }
            finally
            {
                File.WriteAllText(category, saved);
            }

            var nothing = await DIProvider.ModuleCity.ProvideRemoteRepository().QueryAsync(DIProvider.ModuleCity.ProvideRemoteSpecification(), new CityRequestParamsBundle("Xyzzy", CityTypes));
            Assert.Equal(DataResponseStatusCode.NoData, nothing.Status.Code);
        }
    }
}
