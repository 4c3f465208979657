/*
 * Searches cities by phrase and keeps the user's chosen cities through two repository and
 * specification pairs. Phrase searches and adds or removes of a city go to the mixed repository.
 * Reading the selection and counting it use the local repository with its selected-cities
 * specification. Settings supply the device id and take a reset of the home articles timestamp.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class InteractorCitySelect_OLD : InteractorBase<IPresenterCitySelectOld>, IInteractorCitySelect_OLD
    {
        private ISettings _settings;

        /// <summary>
        /// Field initializers run before either constructor body, so these defaults are always
        /// built and are then replaced by any non-null argument.
        /// </summary>
        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideMixRepository();
        private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideMixSpecification();

        private IRepository<City> _cityRepositoryLocal = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySpecificationLocal = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

        /// <summary>
        /// These four types go with every search phrase, so results are limited to them.
        /// </summary>
        private readonly string[] _cityTypes = new[] { "city", "county", "commune", "area" };

        public InteractorCitySelect_OLD(IRepository<City> cityRepository = default, ISpecification citySpecification = default,
            IRepository<City> cityRepositoryLocal = default, ISpecification citySpecificationLocal = default,
            ISettings settings = null)
        {
            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }

            if (cityRepositoryLocal != null)
            {
                _cityRepositoryLocal = cityRepositoryLocal;
            }

            if (citySpecificationLocal != null)
            {
                _citySpecificationLocal = citySpecificationLocal;
            }

            // With no settings passed, the shared Settings.Instance is used.
            _settings = settings ?? Settings.Instance;
        }

        public InteractorCitySelect_OLD(IPresenterCitySelectOld presenter, IRepository<City> cityRepository = default,
            ISpecification citySpecification = default, IRepository<City> cityRepositoryLocal = default,
            ISpecification citySpecificationLocal = default,
            ISettings settings = null) : base(presenter)
        {
            if (cityRepository != null)
            {
                _cityRepository = cityRepository;
            }

            if (citySpecification != null)
            {
                _citySpecification = citySpecification;
            }

            if (cityRepositoryLocal != null)
            {
                _cityRepositoryLocal = cityRepositoryLocal;
            }

            if (citySpecificationLocal != null)
            {
                _citySpecificationLocal = citySpecificationLocal;
            }

            _settings = settings ?? Settings.Instance;
        }

        public async Task<DataResponse<City>> GetCityDataAsync(string phrase)
        {
            IBundle parameters = new CityRequestParamsBundle(phrase, _cityTypes);

            // The phrase and the type list travel together in one bundle, which the mixed
            // specification uses for the query.
            return await _cityRepository.QueryAsync(_citySpecification, parameters);
        }

        public async Task<DataResponse<City>> GetSelectedCityDataAsync()
        {
            // No parameters are passed, so the local specification alone decides which stored
            // cities come back.
            return await _cityRepositoryLocal.QueryAsync(_citySpecificationLocal, null);
        }

        public async Task AddSelectedCityAsync(City city)
        {
            // The single city is wrapped in a one-item list because AddAsync takes a list.
            IList<City> cities = new List<City>() { city };

            await _cityRepository.AddAsync(cities);
        }

        public async Task RemoveSelectedCityAsync(City city)
        {
            IList<City> cities = new List<City>() { city };

            await _cityRepository.RemoveAsync(cities);
        }

        public void ResetArticleHomeTimestamp()
        {
            _settings.SetUpdateTimestampForArticlesHome(0);
        }

        public async Task<int> GetSelectedCitiesCount()
        {
            var response = await _cityRepositoryLocal.QueryAsync(_citySpecificationLocal, null);

            // A missing Data list counts as 0 rather than failing. For example, three stored
            // selected cities give 3.
            return response.Data != null ? response.Data.Count : 0;
        }

        public string GetDeviceId()
        {
            return _settings.GetDeviceId();
        }
    }
}
