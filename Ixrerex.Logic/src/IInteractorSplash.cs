/*
 * Declares the startup data calls: async version, category and selected-city fetches wrapped in
 * DataResponse, a setter for default cities, and a Rodo flag read.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorSplash : IInteractorBase
    {
        Task<DataResponse<VersionCheck>> GetVersionCheckDataAsync(bool uiTestMode = false);
        Task<DataResponse<Category>> GetCategoryDataAsync();
        Task<DataResponse<City>> GetSelectedCityAsync();
        void SetDefaultCities(IList<City> cities);
        bool IsRodoAccepted();
    }
}
