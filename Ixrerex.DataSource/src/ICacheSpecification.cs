/*
 * Lets a query specification fetch its results from an ICache.
 */
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public interface ICacheSpecification<T> : ISpecification
    {
        Task<DataResponse<T>> GetResultsAsync(ICache cache);
    }
}
