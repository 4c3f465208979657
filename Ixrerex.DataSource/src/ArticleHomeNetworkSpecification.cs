/*
 * Downloads home-page articles from the API for the area and timestamp in an
 * ArticleHomeRequestParamsBundle. It fetches every page that the first response announces and
 * joins them into one list. Without a connection it returns NoConnection and makes no request. Any
 * exception during the download sets UnknownError and sends the request parameters and the current
 * page number to the error sender. WithBundle has to supply the bundle before GetResultsAsync
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class ArticleHomeNetworkSpecification : INetworkSpecification<Article>
    {
        private ArticleHomeRequestParamsBundle _articleHomeRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            _articleHomeRequestParams = bundle as ArticleHomeRequestParamsBundle;

            return this;
        }

        public async Task<DataResponse<Article>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            DataResponse<Article> dataResponse = new DataResponse<Article>();
            // The request lambdas share this variable, and it is updated before each later page,
            // so every call and any error report use the page being fetched at that moment.
            int page = 1;

            if (helperConnection.IsConnected())
            {
                try
                {
                    ApiResult<Article> apiResult = await HelperApiRetry<Article>.RetryOnExceptionAsync(() => api.GetArticlesDataAsync(_articleHomeRequestParams.Terc, _articleHomeRequestParams.Simc, _articleHomeRequestParams.RequestTimestamp, page, Constants.IgnoreSourceId), 3, 100);
                    if (apiResult != null && apiResult.Data != null)
                    {
                        dataResponse.Data = apiResult.Data;

                        List<Article> articles = apiResult.Data as List<Article>;
                        // For example, pages = 3 gives requests for pages 1, 2 and 3, while pages
                        // null or 1 keeps only the first page.
                        int? pages = apiResult.Pagination.pages;
                        if (pages != null && pages > 1)
                        {
                            for (int pageNumber = 2; pageNumber <= pages; pageNumber++)
                            {
                                page = pageNumber;

                                ApiResult<Article> pageResult = await HelperApiRetry<Article>.RetryOnExceptionAsync(() => api.GetArticlesDataAsync(_articleHomeRequestParams.Terc, _articleHomeRequestParams.Simc, _articleHomeRequestParams.RequestTimestamp, page, Constants.IgnoreSourceId), 3, 100);
                                // A page that comes back with no data is skipped, and the loop
                                // goes on with the next one.
                                if (pageResult?.Data != null)
                                {
                                    articles.AddRange(pageResult?.Data);
                                }
                            }
                        }

                        // Pages 2 onward were appended to the same list that holds page one.
                        dataResponse.Data = articles;
                    }
                }
                catch (Exception e)
                {
                    dataResponse.Status.Code = DataResponseStatusCode.UnknownError;

                    ErrorParams errorParams = new ErrorParams();
                    errorParams.AddErrorParams("ArticleHomeNetworkSecification", "GetResultsAsync");
                    errorParams.AddErrorParams("terc", _articleHomeRequestParams?.Terc);
                    errorParams.AddErrorParams("simc", _articleHomeRequestParams?.Simc);
                    errorParams.AddErrorParams("requestTimestamp", _articleHomeRequestParams?.RequestTimestamp);
                    // Records the page at which the failure happened, for example 2 if the second
                    // page threw.
                    errorParams.AddErrorParams("page", page.ToString());

                    helperErrorSender.SendError(errorParams, e);
                }
            }
            else
            {
                dataResponse.Status.Code = DataResponseStatusCode.NoConnection;
            }

            return dataResponse;
        }
    }
}
