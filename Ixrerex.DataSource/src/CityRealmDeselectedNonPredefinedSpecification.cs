/*
 * Returns from the local Realm the cities that are neither selected nor predefined, most recently
 * selected first, mapped to City with NoData when none qualify. It needs no bundle; WithBundle
 * only returns the same instance.
 */
using Realms;
using System.Linq;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class CityRealmDeselectedNonPredefinedSpecification : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);

            // Both conditions must hold, so a predefined city is left out even when it is
            // deselected.
            var cities = realm.All<CityRealm>().Where(c => c.IsSelected == false).Where(c => c.IsPredefined == false).OrderByDescending(c => c.SelectionTimestamp).ToList();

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
