/*
 * Answers every article request with UnknownError and leaves Data unset; the bundle, the api, the
 * connection helper and the error sender are all ignored, so no request or error report is made.
 */
using Realms;
using System;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeNetworkSpecification_ErrorConnection : INetworkSpecification<Article>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // The awaited task is already finished, so the method completes synchronously.
            await Task.FromResult(0);

            DataResponse<Article> dataResponse = new DataResponse<Article>
            {
                Status = { Code = DataResponseStatusCode.UnknownError }
            };

            return dataResponse;
        }
    }
}
