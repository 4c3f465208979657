/*
 * Persists OpenArticleHistory records in the shared RealmDatabase, converting each through
 * OpenArticleHistoryMappers into an OpenArticleHistoryRealm, with each call running in one
 * WriteAsync transaction. AddAsync and UpdateAsync behave the same: Add with update: true inserts
 * new records and fully replaces any with the same primary key. RemoveAsync deletes records whose
 * Id matches an item, RemoveAllAsync clears the whole type, and QueryAsync runs an
 * IRealmSpecification<OpenArticleHistory> against the same Realm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Realms;

namespace Ixrerex.DataSource
{
    public class OpenArticleHistoryRealmRepository : IRepository<OpenArticleHistory>
    {
        RealmDatabase _realmDatabase = RealmDatabase.Instance;

        public OpenArticleHistoryRealmRepository() { }

        public async Task AddAsync(IList<OpenArticleHistory> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var openArticleHistory in items)
                {
                    taskRealm.Add(
                        OpenArticleHistoryMappers.Map(openArticleHistory),
                        update: true);
                }
            });
        }

        public async Task UpdateAsync(IList<OpenArticleHistory> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var openArticleHistory in items)
                {
                    taskRealm.Add(
                        OpenArticleHistoryMappers.Map(openArticleHistory),
                        update: true);
                }
            });
        }

        public async Task RemoveAsync(IList<OpenArticleHistory> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var openArticleHistory in items)
                {
                    // Matched by Id inside the write transaction; an id with no stored record is
                    // skipped, so repeated ids in the list remove nothing extra.
                    var openArticleHistoryToRemove = taskRealm.All<OpenArticleHistoryRealm>().Where(article => article.Id == openArticleHistory.Id).FirstOrDefault();
                    if (openArticleHistoryToRemove != null)
                    {
                        taskRealm.Remove(openArticleHistoryToRemove);
                    }
                }
            });
        }

        public async Task RemoveAllAsync()
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                // Deletes only OpenArticleHistoryRealm objects; other stored types are untouched.
                taskRealm.RemoveAll<OpenArticleHistoryRealm>();
            });
        }

        public async Task<DataResponse<OpenArticleHistory>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<OpenArticleHistory>;
            return await spec.GetResultsAsync(_realmDatabase.Realm);
        }
    }
}
