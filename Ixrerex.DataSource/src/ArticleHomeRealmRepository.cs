/*
 * Stores articles in the shared RealmDatabase by mapping each Article to an ArticleRealm through
 * ArticleRealmMappers, with each call's writes done inside one WriteAsync transaction. Writes use
 * Add with update: true, so an object with the same primary key is overwritten. AddAsync keeps the
 * displayed and read flags already stored for an article, while UpdateAsync replaces them with
 * whatever the mapped article carries. QueryAsync runs an IRealmSpecification<Article> against the
 * same Realm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Realms;

namespace Ixrerex.DataSource
{
    public class ArticleHomeRealmRepository : IRepository<Article>
    {
        RealmDatabase _realmDatabase = RealmDatabase.Instance;

        public ArticleHomeRealmRepository() { }

        public async Task AddAsync(IList<Article> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var article in items)
                {
                    // The stored copy is read before overwriting, because writing the mapped
                    // article alone would set IsMarkedAsDisplayed and IsMarkedAsReaded to the
                    // incoming article's values.
                    var storedArticle = _realmDatabase.Realm.All<ArticleRealm>().Where(c => c.Id == article.Id).FirstOrDefault();
                    if (storedArticle != null)
                    {
                        ArticleRealm articleToUpdate = ArticleRealmMappers.Map(article);
                        articleToUpdate.IsMarkedAsDisplayed = storedArticle.IsMarkedAsDisplayed;
                        articleToUpdate.IsMarkedAsReaded = storedArticle.IsMarkedAsReaded;
                        taskRealm.Add(articleToUpdate, update: true);
                    }
                    else
                    {
                        taskRealm.Add(ArticleRealmMappers.Map(article), update: true);
                    }
                }
            });
        }

        public async Task UpdateAsync(IList<Article> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var article in items)
                {
                    taskRealm.Add(ArticleRealmMappers.Map(article), update: true);
                }
            });
        }

        public async Task RemoveAsync(IList<Article> items)
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                foreach (var article in items)
                {
                    // Items with no stored match are skipped, so unknown ids, or an id repeated
                    // after its first removal, delete nothing.
                    var articleToRemove = taskRealm.All<ArticleRealm>().Where(a => a.Id == article.Id).FirstOrDefault();
                    if (articleToRemove != null)
                    {
                        taskRealm.Remove(articleToRemove);
                    }
                }
            });
        }

        public async Task RemoveAllAsync()
        {
            await _realmDatabase.Realm.WriteAsync(taskRealm =>
            {
                taskRealm.RemoveAll<ArticleRealm>();
            });
        }

        public async Task<DataResponse<Article>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<Article>;
            return await spec.GetResultsAsync(_realmDatabase.Realm);
        }
    }
}
