/*
 * Three INetworkSpecification<Article> types that return a fixed DataResponse without touching the
 * IApi, connection helper or error sender: one reports UnknownError, one NoConnection with an
 * empty article list, and one NoData. Each stores the bundle in WithBundle and returns itself, as
 * ArticleBrowseNetworkSpecification does, but GetResultsAsync never reads it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class StubArticleBrowseNetworkSpecification_ErrorConnection : INetworkSpecification<Article>
    {
        ArticleBrowseRequestParamsBundle _articleBrowseRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleBrowseRequestParams = bundle as ArticleBrowseRequestParamsBundle;
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // Awaiting an already finished task gives the async method an await; the response is
            // built synchronously.
            await Task.FromResult(0);

            var responseData = new DataResponse<Article>();
            // Same status ArticleBrowseNetworkSpecification sets when the api call throws, but no
            // error is reported.
            responseData.Status.Code = DataResponseStatusCode.UnknownError;
            return responseData;
        }
    }

    public class StubArticleBrowseNetworkSpecification_NoConnection : INetworkSpecification<Article>
    {
        ArticleBrowseRequestParamsBundle _articleBrowseRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleBrowseRequestParams = bundle as ArticleBrowseRequestParamsBundle;
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            await Task.FromResult(0);

            var responseData = new DataResponse<Article>();
            // Only this variant sets Data to an empty list; the other two leave Data as
            // DataResponse creates it.
            responseData.Data = new List<Article>();
            responseData.Status.Code = DataResponseStatusCode.NoConnection;
            return responseData;
        }
    }

    public class StubArticleBrowseNetworkSpecification_NoData : INetworkSpecification<Article>
    {
        ArticleBrowseRequestParamsBundle _articleBrowseRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleBrowseRequestParams = bundle as ArticleBrowseRequestParamsBundle;
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            await Task.FromResult(0);

            var responseData = new DataResponse<Article>();
            responseData.Status.Code = DataResponseStatusCode.NoData;
            return responseData;
        }
    }
}
