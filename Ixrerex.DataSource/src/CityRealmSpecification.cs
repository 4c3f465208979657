/*
 * Loads all cities stored in the local Realm without filtering or ordering, maps them to City and
 * sets NoData when the store is empty; WithBundle takes no data.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CityRealmSpecification : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);

            var cities = realm.All<CityRealm>().ToList();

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
