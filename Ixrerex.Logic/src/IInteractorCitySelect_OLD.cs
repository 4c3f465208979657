/*
 * Declares a city selection contract that searches by phrase and adds or removes selected cities
 * one at a time. It also resets the timestamp, counts selections and reads the device id.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorCitySelect_OLD : IInteractorBase
    {
        Task<DataResponse<City>> GetCityDataAsync(string phrase);

        Task<DataResponse<City>> GetSelectedCityDataAsync();

        Task AddSelectedCityAsync(City city);

        Task RemoveSelectedCityAsync(City city);

        void ResetArticleHomeTimestamp();

        Task<int> GetSelectedCitiesCount();

        string GetDeviceId();
    }
}
