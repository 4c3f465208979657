/*
 * Runs the remote and mixed repositories from DIProvider against the test API, whose JSON files
 * live under TestSetup.ApiDataFolder and can be rewritten. The tests cover merging a city search
 * with the local selection, paging home articles into the store, and the status codes for no
 * connection, bad and empty answers, a missing bundle and an unreachable server. Every change to
 * shared state, whether the online flag, a data file or the API address, is undone in a finally
 * block.
 */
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
        /// <summary>
        /// All four town types are requested, so a single search returns towns, counties, communes
        /// and areas together.
        /// </summary>
        private static readonly string[] CityTypes = { "city", "county", "commune", "area" };

        [Fact]
        public async Task CitySearchMergesTheLocalSelection()
        {
            var local = DIProvider.ModuleCity.ProvideLocalRepository();
            await local.RemoveAllAsync();
            // The stored copy carries the selected, predefined and timestamp values that the mix
            // repository has to copy onto the matching search result.
            var gdansk = new City { Id = "city-1", Name = "Gdańsk", IsSelected = true, IsPredefined = true, SelectionTimestamp = 9, Province = new CityTercUnit(), County = new CityTercUnit(), Commune = new CityTercUnit() };
            await local.AddAsync(new[] { gdansk });

            // A null specification is passed; the bundle carries the phrase and the requested
            // types.
            var found = await DIProvider.ModuleCity.ProvideMixRepository().QueryAsync(null, new CityRequestParamsBundle("gdansk", CityTypes));
            var town = found.Data.Single(c => c.Id == "city-1");
            Assert.True(town.IsSelected && town.IsPredefined);
            Assert.Equal("gdansk", town.Slug);
            Assert.Equal("10", town.Params.Order);
            // Only the entry with the same id is merged, so the commune of the same name stays
            // unselected.
            Assert.False(found.Data.Single(c => c.Type == "commune").IsSelected);
        }

        [Fact]
        public async Task HomeArticlesOfAllPagesAreStoredAndReadFromTheStore()
        {
            var dayAgo = DateTime.Now.AddDays(-1);
            // The bundle holds three terc codes, three simc codes and a cut-off one day back,
            // given both as API text and as a Unix timestamp.
            var bundle = new ArticleHomeRequestParamsBundle("2261011,2262011,2264011", "0933016,0934735,0934950", dayAgo.ToApiFormatString(), dayAgo.ToUnixTimestamp());
            // Starting from a zero update timestamp lets the last assertion see the fetch set it.
            Settings.Instance.SetUpdateTimestampForArticlesHome(0);

            var response = await DIProvider.ModuleArticle.ProvideMixRepository().QueryAsync(DIProvider.ModuleArticle.ProvideMixSpecification(), bundle);

            // Getting more rows than one browse page shows that every page was fetched, not only
            // the first.
            Assert.True(response.Data.Count > Api.ArticleBrowsePageSize, "more than one page");
            Assert.All(response.Data, a => Assert.True(a.IsHomeArticle && a.EditedTimestamp > dayAgo.ToUnixTimestamp()));
            // The rows must come back newest first.
            Assert.Equal(response.Data.OrderByDescending(a => a.EditedTimestamp).Select(a => a.Id), response.Data.Select(a => a.Id));
            Assert.NotEqual(0, Settings.Instance.GetUpdateTimestampForArticlesHome());
        }

        [Fact]
        public async Task OfflineServerErrorAndEmptyAnswersHaveTheirCodes()
        {
            var categories = DIProvider.ModuleCategory.ProvideRemoteRepository();
            try
            {
                // The online flag is shared by every test, so it is restored in finally even when
                // the assertion fails.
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
                // Text that is not JSON gives UnknownError and a crash report in the log; an empty
                // object gives NoData.
                File.WriteAllText(category, "not json");
                var error = await categories.QueryAsync(DIProvider.ModuleCategory.ProvideRemoteSpecification());
                Assert.Equal(DataResponseStatusCode.UnknownError, error.Status.Code);
                Assert.Contains(DeviceState.TakeLog(), line => line.StartsWith("AppCenter.Crashes"));
                File.WriteAllText(category, "{}");
                Assert.Equal(DataResponseStatusCode.NoData, (await categories.QueryAsync(DIProvider.ModuleCategory.ProvideRemoteSpecification())).Status.Code);
            }
            finally
            {
                File.WriteAllText(category, saved);
            }

            // A home remote query with no bundle reports UnknownError.
            var noBundle = await DIProvider.ModuleArticle.ProvideHomeRemoteRepository().QueryAsync(DIProvider.ModuleArticle.ProvideHomeRemoteSpecification());
            Assert.Equal(DataResponseStatusCode.UnknownError, noBundle.Status.Code);

            // Points the API at a closed local port so the consent send fails; the crash report
            // must include the consent values.
            Environment.SetEnvironmentVariable("IXREREX_API_URL", "http://127.0.0.1:1");
            try
            {
                var consent = await DIProvider.ModuleRodoAcceptance.ProvideRemoteRepository().QueryAsync(DIProvider.ModuleRodoAcceptance.ProvideRemoteSpecification(), new RodoAcceptanceRequestParamsBundle(new RodoAcceptance(true, true), "id-1"));
                Assert.Equal(DataResponseStatusCode.UnknownError, consent.Status.Code);
                Assert.Contains(DeviceState.TakeLog(), line => line.StartsWith("AppCenter.Crashes") && line.Contains("RodoAcceptanceStatus=pp_an: True; pp_pr: True"));
            }
            finally
            {
                // Puts back the API address that every other test uses.
                Environment.SetEnvironmentVariable("IXREREX_API_URL", TestSetup.ApiUrl);
            }

            // A phrase that matches no town gives NoData.
            var nothing = await DIProvider.ModuleCity.ProvideRemoteRepository().QueryAsync(DIProvider.ModuleCity.ProvideRemoteSpecification(), new CityRequestParamsBundle("Xyzzy", CityTypes));
            Assert.Equal(DataResponseStatusCode.NoData, nothing.Status.Code);
        }
    }
}
