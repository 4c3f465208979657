/*
 * Supplies the browse screen's data: article categories from the local category repository, and a
 * comma-separated text of the selected cities from the local city repository. Each repository and
 * specification defaults to what DIProvider provides. A constructor argument replaces the default
 * only when that argument is not null.
 */
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class InteractorBrowse : InteractorBase<IPresenterBrowse>, IInteractorBrowse
    {
        /// <summary>
        /// These initializers run for every instance before either constructor body, so DIProvider
        /// is called even when all four substitutes are passed.
        /// </summary>
        private IRepository<Category> _categoryRepository = DIProvider.ModuleCategory.ProvideLocalRepository();
        private ISpecification _categorySpecification = DIProvider.ModuleCategory.ProvideLocalSpecification();

        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

        public InteractorBrowse(IRepository<Category> categoryRepository = null, ISpecification categorySpecification = null, IRepository<City> cityRepository = null, ISpecification citySpecification = null)
        {
            if (categoryRepository != null)
            {
                _categoryRepository = categoryRepository;
            }

            if (categorySpecification != null)
            {
                _categorySpecification = categorySpecification;
            }

            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }
        }
        public InteractorBrowse(IPresenterBrowse presenter, IRepository<Category> categoryRepository = null, ISpecification categorySpecification = null, IRepository<City> cityRepository = null, ISpecification citySpecification = null) : base(presenter)
        {
            if (categoryRepository != null)
            {
                _categoryRepository = categoryRepository;
            }

            if (categorySpecification != null)
            {
                _categorySpecification = categorySpecification;
            }

            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }
        }

        public async Task<DataResponse<Category>> GetArticleCategoriesDataAsync()
        {
            return await _categoryRepository.QueryAsync(_categorySpecification);
        }

        /// <summary>
        /// The selected-city specification narrows the query, and GetSelectedCitiesString filters
        /// on IsSelected again before joining names with ", ". For example, two selected towns A
        /// and B give "A, B", and a null Data list gives an empty string.
        /// </summary>
        public async Task<string> GetSelectedCitiesText()
        {
            var cities = await _cityRepository.QueryAsync(_citySpecification);
            return cities.Data.GetSelectedCitiesString();
        }
    }
}
