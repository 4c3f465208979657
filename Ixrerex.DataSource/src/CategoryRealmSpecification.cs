/*
 * Loads every category stored in the local Realm, maps them to Category and returns them, marking
 * NoData when the store holds none. No filter or ordering is applied, and WithBundle ignores its
 * argument.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class CategoryRealmSpecification : IRealmSpecification<Category>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Category>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);

            var categories = realm.All<CategoryRealm>().ToList();

            DataResponse<Category> dataResponse = new DataResponse<Category>
            {
                Data = CategoryRealmMappers.Map(categories)
            };

            if (categories.Count == 0)
            {
                dataResponse.Status.Code = DataResponseStatusCode.NoData;
            }

            return dataResponse;
        }
    }
}
