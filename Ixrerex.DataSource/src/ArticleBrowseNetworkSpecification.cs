/*
 * Fetches one page of articles from the IApi using the terc, simc, category, timestamp and page
 * held in an ArticleBrowseRequestParamsBundle, and turns the outcome into a DataResponse status.
 * WithBundle stores the bundle and returns the same instance, so it must run before
 * GetResultsAsync. The request is made through HelperApiRetry only when the IHelperConnection
 * reports a connection; otherwise the response carries NoConnection. Exceptions that escape the
 * retry become UnknownError and are reported through IHelperErrorSender with the request
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleBrowseNetworkSpecification : INetworkSpecification<Article>
    {
        ArticleBrowseRequestParamsBundle _articleBrowseRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleBrowseRequestParams = bundle as ArticleBrowseRequestParamsBundle;
            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            var responseData = new DataResponse<Article>();
            // Data starts as an empty list, so the NoConnection, exception and null-response paths
            // still hand back a list to iterate.
            responseData.Data = new List<Article>();

            if (helperConnection.IsConnected())
            {
                try
                {
                    // The call is wrapped in HelperApiRetry with the arguments 3 and 100; page
                    // size comes from Api.ArticleBrowsePageSize rather than the bundle, and
                    // Constants.IgnoreSourceId is passed as the last argument.
                    var response = await HelperApiRetry<Article>.RetryOnExceptionAsync(
                        () => api.GetArticlesDataAsync(
                            _articleBrowseRequestParams.Terc,
                            _articleBrowseRequestParams.Simc,
                            _articleBrowseRequestParams.Category,
                            _articleBrowseRequestParams.Timestamp,
                            _articleBrowseRequestParams.Page,
                            Api.ArticleBrowsePageSize,
                            Constants.IgnoreSourceId),
                        3,
                        100);

                    // A null response or null Data leaves the empty list and the status
                    // DataResponse starts with.
                    if (response != null && response.Data != null)
                    {
                        responseData.Data = response.Data;
                        responseData.Pagination = response.Pagination;
                        // An empty page still copies its pagination but is marked NoData.
                        if (response.Data.Count == 0)
                        {
                            responseData.Status.Code = DataResponseStatusCode.NoData;
                        }
                    }
                }
                catch (Exception error)
                {
                    responseData.Status.Code = DataResponseStatusCode.UnknownError;
                    ErrorParams errorParams = new ErrorParams();
                    errorParams.AddErrorParams("ArticleBrowseNetworkSpecification", "GetResultsAsync");
                    // The null-conditional reads let the error report be built even when the
                    // stored bundle is null.
                    errorParams.AddErrorParams("terc", _articleBrowseRequestParams?.Terc);
                    errorParams.AddErrorParams("simc", _articleBrowseRequestParams?.Simc);
                    errorParams.AddErrorParams("category", _articleBrowseRequestParams?.Category);
                    errorParams.AddErrorParams("page", _articleBrowseRequestParams?.Page.ToString());
                    helperErrorSender.SendError(errorParams, error);
                }
            }
            else
            {
                responseData.Status.Code = DataResponseStatusCode.NoConnection;
            }
            return responseData;
        }
    }
}
