/*
 * Searches cities on the API by a phrase and city types from a CityRequestParamsBundle, asking for
 * one page of Api.CityPageSize results. A null answer, missing data or an empty list all give
 * NoData, and an offline device gives NoConnection. Only exceptions other than a Refit
 * ApiException are sent to the error sender.
 */
using System;
using System.Threading.Tasks;

using ApiException = Refit.ApiException;

namespace Ixrerex.DataSource
{
    public sealed class CityNetworkSpecification : INetworkSpecification<City>
    {
        private CityRequestParamsBundle _cityRequestParamsBundle;

        public ISpecification WithBundle(IBundle bundle)
        {
            _cityRequestParamsBundle = bundle as CityRequestParamsBundle;

            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            DataResponse<City> dataResponse = new DataResponse<City>();

            if (helperConnection.IsConnected())
            {
                try
                {
                    ApiResult<City> apiResult = await HelperApiRetry<City>.RetryOnExceptionAsync(() => api.GetCityDataAsync(_cityRequestParamsBundle.Phrase, _cityRequestParamsBundle.CityTypes, Api.CityPageSize), 3, 100);
                    if (apiResult != null && apiResult.Data != null)
                    {
                        dataResponse.Data = apiResult.Data;

                        // An empty search result keeps the empty list in Data while setting
                        // NoData.
                        if (apiResult.Data.Count == 0)
                        {
                            dataResponse.Status.Code = DataResponseStatusCode.NoData;
                        }
                    }
                    else
                    {
                        // An answer without data found nothing either.
                        dataResponse.Status.Code = DataResponseStatusCode.NoData;
                    }
                }
                catch (ApiException e)
                {
                    // An API error that IsDataEmpty treats as empty counts as no result, and any
                    // other API error is UnknownError. Neither is reported, and Data is cleared
                    // either way.
                    if (e.IsDataEmpty())
                    {
                        dataResponse.Status.Code = DataResponseStatusCode.NoData;
                    }
                    else
                    {
                        dataResponse.Status.Code = DataResponseStatusCode.UnknownError;
                    }

                    dataResponse.Data = null;
                }
                catch (Exception e)
                {
                    dataResponse.Status.Code = DataResponseStatusCode.UnknownError;

                    ErrorParams errorParams = new ErrorParams();
                    errorParams.AddErrorParams("CityNetworkSpecification", "GetResultsAsync");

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
