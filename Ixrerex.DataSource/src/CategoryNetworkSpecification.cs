/*
 * Fetches the full category list from the API and returns it as a DataResponse, or returns
 * NoConnection when offline without making a request. A failed call sets UnknownError and reports
 * the exception to the error sender, with only the class and method names as parameters, since no
 * bundle is used.
 */
using System;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public class CategoryNetworkSpecification : INetworkSpecification<Category>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<Category>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            DataResponse<Category> dataResponse = new DataResponse<Category>();

            if (helperConnection.IsConnected())
            {
                try
                {
                    // The request takes no arguments, so the ignored bundle has nothing to supply.
                    ApiResult<Category> apiResult = await HelperApiRetry<Category>.RetryOnExceptionAsync(() => api.GetCategoryDataAsync(), 3, 100);
                    // Data is set before the null check, so a null answer leaves Data null
                    // alongside NoData.
                    dataResponse.Data = apiResult.Data;
                    // An answer without data has no categories to replace the stored ones with.
                    if (apiResult.Data == null)
                    {
                        dataResponse.Status.Code = DataResponseStatusCode.NoData;
                    }
                }
                catch (Exception e)
                {
                    dataResponse.Status.Code = DataResponseStatusCode.UnknownError;

                    ErrorParams errorParams = new ErrorParams();
                    errorParams.AddErrorParams("CategoryNetworkSpecification", "GetResultsAsync");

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
