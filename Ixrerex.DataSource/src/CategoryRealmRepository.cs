/*
 * Persists categories in the shared RealmDatabase, mapping each Category to a CategoryRealm via
 * CategoryRealmMappers inside one WriteAsync transaction per call. AddAsync and UpdateAsync are
 * identical: Add with update: true inserts new categories and overwrites existing ones with the
 * same primary key, keeping no stored fields. RemoveAsync deletes by Id, RemoveAllAsync clears
 * every CategoryRealm, and QueryAsync runs an IRealmSpecification<Category> on the same Realm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Realms;

namespace Ixrerex.DataSource
{
    public class CategoryRealmRepository : IRepository<Category>
    {
        RealmDatabase _realmDatabase = RealmDatabase.Instance;

        public CategoryRealmRepository() { }

        public async Task AddAsync(IList<Category> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var category in items)
                {
                    taskRealm.Add(
                        CategoryRealmMappers.Map(category),
                        update: true);
                }
            });
        }

        public async Task UpdateAsync(IList<Category> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var category in items)
                {
                    taskRealm.Add(
                        CategoryRealmMappers.Map(category),
                        update: true);
                }
            });
        }

        public async Task RemoveAsync(IList<Category> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var category in items)
                {
                    // Ids not found in storage are skipped, so an unknown or repeated id removes
                    // nothing.
                    var categoryToRemove = taskRealm.All<CategoryRealm>().Where(c => c.Id == category.Id).FirstOrDefault();
                    if (categoryToRemove != null)
                    {
                        taskRealm.Remove(categoryToRemove);
                    }
                }
            });
        }

        public async Task RemoveAllAsync()
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                // CategoryMixRepository calls this before re-adding a fresh remote list.
                taskRealm.RemoveAll<CategoryRealm>();
            });
        }

        public async Task<DataResponse<Category>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<Category>;
            return await spec.GetResultsAsync(_realmDatabase.Realm);
        }
    }
}
