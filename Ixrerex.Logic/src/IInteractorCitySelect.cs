/*
 * Declares city selection operations: loading cities, saving a batch of them, clearing deselected
 * ones, resetting the home article timestamp, counting selections and reading the device id.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorCitySelect : IInteractorBase
    {
        Task<DataResponse<City>> GetCityDataAsync();

        Task UpdateCityAsync(IList<City> cities);

        Task ClearDeselectedCitiesAsync();

        void ResetArticleHomeTimestamp();

        Task<int> GetSelectedCitiesCount();

        string GetDeviceId();
    }
}
