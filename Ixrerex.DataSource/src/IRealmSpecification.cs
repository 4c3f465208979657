/*
 * Lets a specification run its query against a Realm instance.
 */
using System.Threading.Tasks;
using Realms;

namespace Ixrerex.DataSource
{
    public interface IRealmSpecification<T> : ISpecification
    {
        Task<DataResponse<T>> GetResultsAsync(Realm realm);
    }
}
