/*
 * City repository that reads from the shared RealmDatabase but ignores every write, so AddAsync,
 * UpdateAsync, RemoveAsync and RemoveAllAsync leave storage unchanged while QueryAsync runs an
 * IRealmSpecification<City> on the Realm.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class StubCityRealmRepository_DontSave : IRepository<City>
    {
        RealmDatabase _realmDatabase = RealmDatabase.Instance;

        public async Task AddAsync(IList<City> items) { }

        public async Task UpdateAsync(IList<City> items) { }

        public async Task RemoveAsync(IList<City> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<City>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<City>;
            return await spec.GetResultsAsync(_realmDatabase.Realm);
        }
    }
}
