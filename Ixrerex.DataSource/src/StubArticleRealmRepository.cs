/*
 * Article repository that stores nothing and passes null as the Realm to the specification in
 * QueryAsync, so it only suits an IRealmSpecification<Article> that does not use the Realm.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class StubArticleRealmRepository : IRepository<Article>
    {
        public async Task AddAsync(IList<Article> items) { }

        public async Task UpdateAsync(IList<Article> items) { }

        public async Task RemoveAsync(IList<Article> items) { }

        public async Task RemoveAllAsync() { }

        public async Task<DataResponse<Article>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var spec = specification.WithBundle(bundle) as IRealmSpecification<Article>;
            return await spec.GetResultsAsync(null);
        }
    }
}
