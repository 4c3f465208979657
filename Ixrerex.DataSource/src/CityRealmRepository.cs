/*
 * Persists cities in the shared RealmDatabase, mapping each City to a CityRealm with
 * CityRealmMappers inside one WriteAsync transaction per call. AddAsync keeps the stored
 * IsSelected of an existing city while overwriting its other fields, whereas UpdateAsync writes
 * the mapped city as given, selection included. RemoveAsync deletes matching ids, RemoveAllAsync
 * clears every CityRealm, and QueryAsync runs an IRealmSpecification<City> on the same Realm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Realms;

namespace Ixrerex.DataSource
{
    public sealed class CityRealmRepository : IRepository<City>
    {
        RealmDatabase _realmDatabase = RealmDatabase.Instance;

        public CityRealmRepository() { }

        public async Task AddAsync(IList<City> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var city in items)
                {
                    // Only IsSelected is read back from storage; every other field, and IsSelected
                    // for a city not yet stored, comes from the mapped incoming city.
                    var storedCity = _realmDatabase.Realm.All<CityRealm>().Where(c => c.Id == city.Id).FirstOrDefault();
                    if (storedCity != null)
                    {
                        CityRealm cityToUpdate = CityRealmMappers.Map(city);
                        cityToUpdate.IsSelected = storedCity.IsSelected;
                        taskRealm.Add(cityToUpdate, update: true);
                    }
                    else
                    {
                        taskRealm.Add(CityRealmMappers.Map(city), update: true);
                    }
                }
            });
        }

        /// <summary>
        /// Changing selection goes through this method, since AddAsync would restore the stored
        /// IsSelected.
        /// </summary>
        public async Task UpdateAsync(IList<City> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var city in items)
                {
                    taskRealm.Add(
                        CityRealmMappers.Map(city),
                        update: true);
                }
            });
        }

        public async Task RemoveAsync(IList<City> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var city in items)
                {
                    // A missing id is skipped, so unknown or repeated ids remove nothing.
                    var cityToRemove = taskRealm.All<CityRealm>().Where(c => c.Id == city.Id).FirstOrDefault();
                    if (cityToRemove != null)
                    {
                        taskRealm.Remove(cityToRemove);
                    }
                }
            });
        }

        public async Task RemoveAllAsync()
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                taskRealm.RemoveAll<CityRealm>();
            });
        }

        public async Task<DataResponse<City>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<City>;
            return await spec.GetResultsAsync(_realmDatabase.Realm);
        }
    }
}
