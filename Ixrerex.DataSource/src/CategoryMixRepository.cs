/*
 * Combines a remote and a local category repository, each with its own specification, taken from
 * DIProvider.ModuleCategory unless the constructor supplies replacements. Writes go only to the
 * local repository. QueryAsync refreshes local storage from the remote query, then answers from
 * local storage, so a failed remote query still yields the last stored categories. The
 * specification passed to QueryAsync is not used; the stored remote and local specifications
 * decide what is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class CategoryMixRepository : IRepository<Category>
    {
        IRepository<Category> _localRepository = DIProvider.ModuleCategory.ProvideLocalRepository();
        ISpecification _localSpecification = DIProvider.ModuleCategory.ProvideLocalSpecification();
        IRepository<Category> _remoteRepository = DIProvider.ModuleCategory.ProvideRemoteRepository();
        ISpecification _remoteSpecification = DIProvider.ModuleCategory.ProvideRemoteSpecification();

        public CategoryMixRepository() { }

        public CategoryMixRepository(
            IRepository<Category> localRepository = null,
            ISpecification localSpecification = null,
            IRepository<Category> remoteRepository = null,
            ISpecification remoteSpecification = null)
        {
            if (localRepository != null) { _localRepository = localRepository; }
            if (localSpecification != null) { _localSpecification = localSpecification; }
            if (remoteRepository != null) { _remoteRepository = remoteRepository; }
            if (remoteSpecification != null) { _remoteSpecification = remoteSpecification; }
        }

        public async Task AddAsync(IList<Category> items) =>
            await _localRepository.AddAsync(items);

        public async Task UpdateAsync(IList<Category> items) =>
            await _localRepository.UpdateAsync(items);

        public async Task RemoveAsync(IList<Category> items) =>
            await _localRepository.RemoveAsync(items);

        public async Task RemoveAllAsync() =>
            await _localRepository.RemoveAllAsync();

        public async Task<DataResponse<Category>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            // Local data is replaced only on Success; clearing first means categories missing from
            // the new remote list do not stay behind.
            var remoteData = await _remoteRepository.QueryAsync(_remoteSpecification, bundle);
            if (remoteData.Status.Code == DataResponseStatusCode.Success)
            {
                await _localRepository.RemoveAllAsync();
                var categoriesWithFixedIndexes = remoteData.Data.FixIndexes();
                await _localRepository.AddAsync(categoriesWithFixedIndexes.ToArray());
            }
            var storedData = await _localRepository.QueryAsync(_localSpecification, bundle);
            // When local storage reports NoData, for example after a failed remote query with
            // nothing stored yet, one Category.NewsCategoryStub is saved and returned as Success,
            // so the next query finds it stored.
            if (storedData.Status.Code == DataResponseStatusCode.NoData)
            {
                DataResponse<Category> stubCategoriesData = new DataResponse<Category>();
                stubCategoriesData.Data = new List<Category> { Category.NewsCategoryStub };
                stubCategoriesData.Status.Code = DataResponseStatusCode.Success;
                await _localRepository.AddAsync(stubCategoriesData.Data.ToArray());
                return stubCategoriesData;
            }
            return storedData;
        }
    }
}
