/*
 * Combines a remote and a local city repository from DIProvider.ModuleCity, with constructor
 * arguments replacing any of them. Writes go only to the local repository. QueryAsync returns the
 * remote response; on Success it first gives each remote city a slug from its name and copies
 * selection fields from the matching stored city. Unlike CategoryMixRepository it never writes the
 * remote list to local storage, and the specification argument is not used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CityMixRepository : IRepository<City>
    {
        IRepository<City> _remoteRepository = DIProvider.ModuleCity.ProvideRemoteRepository();
        ISpecification _remoteSpecification = DIProvider.ModuleCity.ProvideRemoteSpecification();
        IRepository<City> _localRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        ISpecification _localSpecification = DIProvider.ModuleCity.ProvideLocalSpecification();

        public CityMixRepository() { }

        /// <summary>
        /// The fourth argument replaces the local specification; each null argument keeps the
        /// DIProvider default.
        /// </summary>
        public CityMixRepository(
            IRepository<City> localRepository = null,
            IRepository<City> remoteRepository = null,
            ISpecification remoteSpecification = null,
            ISpecification localSelectedSpecification = null)
        {
            if (localRepository != null) { _localRepository = localRepository; }
            if (remoteRepository != null) { _remoteRepository = remoteRepository; }
            if (remoteSpecification != null) { _remoteSpecification = remoteSpecification; }
            if (localSelectedSpecification != null) { _localSpecification = localSelectedSpecification; }
        }

        public async Task AddAsync(IList<City> items) =>
            await _localRepository.AddAsync(items);

        public async Task UpdateAsync(IList<City> items) =>
            await _localRepository.UpdateAsync(items);

        public async Task RemoveAsync(IList<City> items) =>
            await _localRepository.RemoveAsync(items);

        public async Task RemoveAllAsync() =>
            await _localRepository.RemoveAllAsync();

        public async Task<DataResponse<City>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var remoteData = await _remoteRepository.QueryAsync(_remoteSpecification, bundle);
            if (remoteData.Status.Code == DataResponseStatusCode.Success)
            {
                // Stored cities are read once, before the loop, and only on remote Success; a
                // failed remote response is returned as is, with no local fallback.
                var storedData = await _localRepository.QueryAsync(_localSpecification, bundle);
                foreach (var remoteCity in remoteData.Data.ToArray())
                {
                    // Every remote city gets a slug, even when nothing is stored locally.
                    remoteCity.Slug = remoteCity.Name.ConvertToSlug();
                    if (storedData.Status.Code == DataResponseStatusCode.Success
                        && storedData.Data.Count > 0)
                    {
                        // Matched by Id; IsSelected, IsPredefined and SelectionTimestamp come from
                        // storage while every other field keeps the remote value.
                        var storedCity = storedData.Data.Where(c => c.Id == remoteCity.Id).FirstOrDefault();
                        if (storedCity != null)
                        {
                            remoteCity.IsSelected = storedCity.IsSelected;
                            remoteCity.IsPredefined = storedCity.IsPredefined;
                            remoteCity.SelectionTimestamp = storedCity.SelectionTimestamp;
                        }
                    }
                }
            }
            return remoteData;
        }
    }
}
