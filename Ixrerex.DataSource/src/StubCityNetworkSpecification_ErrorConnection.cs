/*
 * Reports UnknownError for every city search and leaves Data unset, without reading the phrase or
 * types from the bundle, contacting the api or sending an error report.
 */
using Realms;
using System;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public sealed class StubCityNetworkSpecification_ErrorConnection : INetworkSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // Completes synchronously, since the awaited task is already done.
            await Task.FromResult(0);

            DataResponse<City> dataResponse = new DataResponse<City>
            {
                Status = { Code = DataResponseStatusCode.UnknownError }
            };

            return dataResponse;
        }
    }
}
