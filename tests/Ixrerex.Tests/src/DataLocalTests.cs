/*
 * Exercises the local repositories that DIProvider supplies. Each test first empties the store it
 * uses, so rows left by other tests cannot change the counts. Repositories are queried through
 * specifications and parameter bundles, and the rows returned by one query are passed straight
 * back to RemoveAsync. The last test swaps the data sources through the backdoor and registers the
 * normal ones again afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ixrerex.DataSource;
using Xunit;

namespace Ixrerex.Tests
{
    public class DataLocalTests
    {
        /// <summary>
        /// Builds a town whose name, terc and simc are derived from the id, so id 2 gives the name
        /// Miasto 2; all three administrative units are set, so no nested value is null.
        /// </summary>
        private static City NewCity(string id, bool selected, bool predefined) => new City
        {
            Id = id, Name = "Miasto " + id, Terc = "t" + id, Simc = "s" + id, Type = "city", TypeLabel = "miasto",
            IsSelected = selected, IsPredefined = predefined,
            Province = new CityTercUnit { Name = "pomorskie" }, County = new CityTercUnit { Name = "powiat" }, Commune = new CityTercUnit { Name = "gmina" }
        };

        [Fact]
        public async Task CitiesAreStoredSelectedAndDeselectedOnesOutsideThePaperCleared()
        {
            var repository = DIProvider.ModuleCity.ProvideLocalRepository();
            await repository.RemoveAllAsync();
            await repository.AddAsync(new[] { NewCity("1", true, true), NewCity("2", true, false), NewCity("3", false, false), NewCity("4", false, true) });

            var selected = await repository.QueryAsync(DIProvider.ModuleCity.ProvideLocalSelectedSpecification());
            Assert.Equal(new[] { "1", "2" }, selected.Data.Select(c => c.Id).OrderBy(i => i));
            // The slug is derived from the name: Miasto 2 becomes miasto-2.
            Assert.Equal("miasto-2", selected.Data.First(c => c.Id == "2").Slug);

            // Only towns that are both unselected and not predefined qualify; town 4 is unselected
            // but predefined, so it stays.
            var deselected = await repository.QueryAsync(DIProvider.ModuleCity.ProvideLocalDeselectedNonPredefinedSpecification());
            Assert.Equal(new[] { "3" }, deselected.Data.Select(c => c.Id));
            await repository.RemoveAsync(deselected.Data);

            var all = await repository.QueryAsync(DIProvider.ModuleCity.ProvideLocalSpecification());
            Assert.Equal(new[] { "1", "2", "4" }, all.Data.Select(c => c.Id).OrderBy(i => i));
        }

        [Fact]
        public async Task HomeArticlesNewerThanTheCutOffAreReadForTheSelectedTownsAndOldOnesRemoved()
        {
            var repository = DIProvider.ModuleArticle.ProvideLocalRepository();
            await repository.RemoveAllAsync();
            // Every article is a home article with a single terc code, so the home query filters
            // on edit time and terc alone.
            Article NewArticle(long id, long edited, string terc) => new Article { Id = id, EditedTimestamp = edited, IsHomeArticle = true, Title = "A" + id, Terc = new[] { terc }, City = new[] { "x" }, Simc = new string[0] };
            await repository.AddAsync(new[] { NewArticle(1, 100, "2261011"), NewArticle(2, 300, "2261011"), NewArticle(3, 400, "1465011"), NewArticle(4, 500, "2262011") });

            // The query asks for two terc codes with a cut-off of 200: article 1 is too old,
            // article 4 has a different code, and the other two come back newest first, 3 then 2.
            var shown = await repository.QueryAsync(DIProvider.ModuleArticle.ProvideLocalSpecification(), new ArticleHomeRequestParamsBundle("2261011, 1465011", "", "", 200));
            Assert.Equal(new long[] { 3, 2 }, shown.Data.Select(a => a.Id));
            Assert.Equal("2261011", shown.Data[1].Terc.Single());

            // With the same cut-off, the cleanup query returns home articles edited before it,
            // here only article 1.
            var old = await repository.QueryAsync(DIProvider.ModuleArticle.ProvideLocalCleanupSpecification(), new ArticleHomeCleanupBundle(200));
            Assert.Equal(new long[] { 1 }, old.Data.Select(a => a.Id));
            await repository.RemoveAsync(old.Data);
            var cleaned = await repository.QueryAsync(DIProvider.ModuleArticle.ProvideLocalCleanupSpecification(), new ArticleHomeCleanupBundle(200));
            // Once those rows are removed, the cleanup query reports NoData rather than an empty
            // list.
            Assert.Equal(DataResponseStatusCode.NoData, cleaned.Status.Code);
        }

        [Fact]
        public async Task BackdoorSwapsInTheSampleSources()
        {
            try
            {
                // With this backdoor parameter the home remote repository returns five sample
                // articles.
                BackdoorManager.SetBackdoorParam("PrepareSampleHomeArticlesData");
                var home = await DIProvider.ModuleArticle.ProvideHomeRemoteRepository().QueryAsync(DIProvider.ModuleArticle.ProvideHomeRemoteSpecification());
                Assert.Equal(5, home.Data.Count);

                Settings.Instance.SetRodoAccepted(true);
                // This parameter clears the consent that was accepted one line earlier.
                BackdoorManager.SetBackdoorParam("PrepareSplashToShowRodoScreen");
                Assert.False(Settings.Instance.IsRodoAccepted());
            }
            finally
            {
                // Resets the forced consent flag and the consent setting, then registers all
                // dependencies again, so later tests get the normal sources back even if an
                // assertion failed.
                BackdoorManager.ForceRodo = false;
                Settings.Instance.SetRodoAccepted(false);
                DIProvider.RegisterAllDependencies();
            }
        }
    }
}
