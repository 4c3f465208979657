/*
 * Returns from the local Realm every city marked as selected, ordered by SelectionTimestamp with
 * the latest first. The cities are mapped to City, and NoData is set when none is selected.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CityRealmSelectedSpecification : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            // Awaiting a completed task means the query runs synchronously inside the async
            // method.
            await Task.FromResult(0);

            var cities = realm.All<CityRealm>().Where(c => c.IsSelected == true).OrderByDescending(c => c.SelectionTimestamp).ToList();

            DataResponse<City> dataResponse = new DataResponse<City>
            {
                Data = CityRealmMappers.Map(cities)
            };

            if (cities.Count == 0)
            {
                dataResponse.Status.Code = DataResponseStatusCode.NoData;
            }

            return dataResponse;
        }
    }
}
