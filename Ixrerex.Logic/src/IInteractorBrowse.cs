/*
 * Declares the browse screen's data access: article categories and the text describing the
 * selected cities.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorBrowse : IInteractorBase
    {
        Task<DataResponse<Category>> GetArticleCategoriesDataAsync();

        Task<string> GetSelectedCitiesText();
    }
}
