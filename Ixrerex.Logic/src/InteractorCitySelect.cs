/*
 * Wraps a local city repository and a settings store behind the city-selection interactor
 * interface. Each operation either queries or writes the repository through one of three
 * specifications, or reads or writes a setting. The four collaborators default to instances from
 * the DI provider, and any non-null constructor argument replaces its default; settings fall back
 * to the shared singleton. ClearDeselectedCitiesAsync chains a query and a removal, while the
 * other methods are single pass-through calls whose results go back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class InteractorCitySelect : InteractorBase<IPresenterCitySelect>, IInteractorCitySelect
    {
        /// <summary>
        /// Set in both constructors and never left null, because a null argument falls back to
        /// Settings.Instance.
        /// </summary>
        ISettings _settings;
        /// <summary>
        /// Field initialisers run before either constructor body, so these provider defaults are
        /// created even when an argument later replaces them.
        /// </summary>
        IRepository<City> _cityRepositoryLocal            = DIProvider.ModuleCity.ProvideLocalRepository();
        ISpecification    _citySpecificationLocal         = DIProvider.ModuleCity.ProvideLocalSpecification();
        ISpecification    _citySelectedSpecificationLocal = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();
        ISpecification    _cityDeselectedNonPredefinedSpecificationLocal = DIProvider.ModuleCity.ProvideLocalDeselectedNonPredefinedSpecification();

        public InteractorCitySelect(IRepository<City> cityRepositoryLocal = null, ISpecification citySpecificationLocal = null,
                                    ISpecification citySelectedSpecificationLocal = null, ISpecification cityDeselectedNonPredefinedSpecificationLocal = null, ISettings settings = null)
        {
            if (cityRepositoryLocal != null)
                _cityRepositoryLocal = cityRepositoryLocal;
            if (citySpecificationLocal != null)
                _citySpecificationLocal = citySpecificationLocal;
            if (citySelectedSpecificationLocal != null)
                _citySelectedSpecificationLocal = citySelectedSpecificationLocal;
            if (cityDeselectedNonPredefinedSpecificationLocal != null)
                _cityDeselectedNonPredefinedSpecificationLocal = cityDeselectedNonPredefinedSpecificationLocal;
            _settings = settings ?? Ixrerex.DataSource.Settings.Instance;
        }


        /// <summary>
        /// Keeps the same rule that a null argument leaves the default in place, but also passes
        /// the presenter to the base class.
        /// </summary>
        public InteractorCitySelect(IPresenterCitySelect presenter, IRepository<City> cityRepositoryLocal = null, ISpecification citySpecificationLocal = null,
                                    ISpecification citySelectedSpecificationLocal = null, ISpecification cityDeselectedNonPredefinedSpecificationLocal = null, ISettings settings = null) : base(presenter)
        {
            if (cityRepositoryLocal != null)
                _cityRepositoryLocal = cityRepositoryLocal;
            if (citySpecificationLocal != null)
                _citySpecificationLocal = citySpecificationLocal;
            if (citySelectedSpecificationLocal != null)
                _citySelectedSpecificationLocal = citySelectedSpecificationLocal;
            if (cityDeselectedNonPredefinedSpecificationLocal != null)
                _cityDeselectedNonPredefinedSpecificationLocal = cityDeselectedNonPredefinedSpecificationLocal;
            _settings = settings ?? Ixrerex.DataSource.Settings.Instance;
        }

        #region IInteractorCitySelect implementation
        public async Task<DataResponse<City>> GetCityDataAsync()
        {
            return await _cityRepositoryLocal.QueryAsync(_citySpecificationLocal);
        }

        public async Task UpdateCityAsync(IList<City> cities)
        {
            await _cityRepositoryLocal.UpdateAsync(cities);
        }

        /// <summary>
        /// Removes only the cities matched by the deselected non-predefined specification. Any
        /// status other than Success, such as NoData, leaves the repository untouched, so calling
        /// it with nothing to clear does nothing.
        /// </summary>
        public async Task ClearDeselectedCitiesAsync()
        {
            DataResponse<City> response = await _cityRepositoryLocal.QueryAsync(_cityDeselectedNonPredefinedSpecificationLocal);

            if (response.Status.Code == DataResponseStatusCode.Success)
            {
                await _cityRepositoryLocal.RemoveAsync(response.Data);
            }
        }

        public void ResetArticleHomeTimestamp()
        {
            // Writing 0 sets the stored update timestamp for home articles to zero; the presenter
            // calls this when the city selection is confirmed.
            _settings.SetUpdateTimestampForArticlesHome(0);
        }

        public async Task<int> GetSelectedCitiesCount()
        {
            var response = await _cityRepositoryLocal.QueryAsync(_citySelectedSpecificationLocal);
            // A response with null Data counts as zero selected cities instead of throwing.
            return response.Data != null ? response.Data.Count : 0;
        }

        public string GetDeviceId()
        {
            return _settings.GetDeviceId();
        }

        #endregion
    }
}
