/*
 * Lets a specification fetch results through IApi, given the connectivity check and the error
 * reporter it may use.
 */
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public interface INetworkSpecification<T> : ISpecification
    {
        Task<DataResponse<T>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender);
    }
}
