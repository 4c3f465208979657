using System.Collections.Generic;
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    /// <summary>
    /// Start-up data: the version check, the categories (fetched through the mix so that the browse screen
    /// finds them stored), the selected towns and the consent flag.
    /// </summary>
    public class InteractorSplash : InteractorBase<IPresenterSplash>, IInteractorSplash
    {
        private IRepository<VersionCheck> _versionCheckRepository = DIProvider.ModuleVersionCheck.ProvideRemoteRepository();
        private ISpecification _versionCheckSpecification = DIProvider.ModuleVersionCheck.ProvideRemoteSpecification();
        private IRepository<Category> _categoryRepository = DIProvider.ModuleCategory.ProvideMixRepository();
        private ISpecification _categorySpecification = DIProvider.ModuleCategory.ProvideMixSpecification();
        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySelectedSpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecificationOnSplash();
        private ISettings _settings = Settings.Instance;

        public InteractorSplash() { }

        public InteractorSplash(IPresenterSplash presenter) : base(presenter) { }

        /// <summary>
        /// In UI test mode the backdoor has already put its sample version source in place.
        /// </summary>
        public Task<DataResponse<VersionCheck>> GetVersionCheckDataAsync(bool uiTestMode = false)
            => _versionCheckRepository.QueryAsync(_versionCheckSpecification);

        public Task<DataResponse<Category>> GetCategoryDataAsync()
            => _categoryRepository.QueryAsync(_categorySpecification);

        public Task<DataResponse<City>> GetSelectedCityAsync()
            => _cityRepository.QueryAsync(_citySelectedSpecification);

        public async void SetDefaultCities(IList<City> cities)
            => await _cityRepository.AddAsync(cities);

        public bool IsRodoAccepted()
            => _settings.IsRodoAccepted();
    }
}
