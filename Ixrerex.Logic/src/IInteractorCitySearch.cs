/*
 * Declares city search by phrase, reading the selected cities, and adding, removing or updating a
 * single city asynchronously.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorCitySearch : IInteractorBase
    {
        Task<DataResponse<City>> GetCityDataAsync(string phrase);

        Task<DataResponse<City>> GetSelectedCityDataAsync();

        Task AddCityAsync(City city);

        Task RemoveCityAsync(City city);

        Task UpdateCityAsync(City city);
    }
}
