/*
 * Defines list-based add, update and remove for ModelBase types, and QueryAsync, which accepts any
 * ISpecification and an optional IBundle.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public interface IRepository<T> where T : ModelBase
    {
        Task AddAsync(IList<T> items);
        Task UpdateAsync(IList<T> items);
        Task RemoveAsync(IList<T> items);
        Task RemoveAllAsync();
        Task<DataResponse<T>> QueryAsync(ISpecification specification, IBundle bundle = null);
    }
}
