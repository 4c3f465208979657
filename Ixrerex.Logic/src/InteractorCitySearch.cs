/*
 * Searches cities by phrase through one repository, limited to a fixed set of four type names, and
 * reads the selected cities from a local repository. Single cities are added, removed or updated
 * through the search repository, not the local one, each wrapped in a one-element list. Both
 * constructors keep the DIProvider defaults for any null argument.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Ixrerex.DataSource;

namespace Ixrerex.Logic {

	public sealed class InteractorCitySearch : InteractorBase<IPresenterCitySearch>, IInteractorCitySearch {

		private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideMixRepository();
		private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideMixSpecification();

		private IRepository<City> _cityRepositoryLocal = DIProvider.ModuleCity.ProvideLocalRepository();
		private ISpecification _citySpecificationLocal =DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

		/// <summary>
		/// Sent with every search phrase, so results are limited to these four type names.
		/// </summary>
		private readonly string[] _cityTypes = { "city", "county", "commune", "area" };

		public InteractorCitySearch(
			IRepository<City> cityRepository = null,
			ISpecification citySpecification = null,
			IRepository<City> cityRepositoryLocal = null,
            ISpecification citySpecificationLocal = null
		) {
			// A null argument keeps the DIProvider default set in the field initializer.
			if (cityRepository != null) {
				_cityRepository = cityRepository;
			}
			if (citySpecification != null) {
				_citySpecification = citySpecification;
			}
			if (cityRepositoryLocal != null) {
				_cityRepositoryLocal = cityRepositoryLocal;
			}
			if (citySpecificationLocal != null) {
				_citySpecificationLocal = citySpecificationLocal;
			}
		}
		
		public InteractorCitySearch(
			IPresenterCitySearch presenter,
			IRepository<City> cityRepository = null,
			ISpecification citySpecification = null,
			IRepository<City> cityRepositoryLocal = null,
            ISpecification citySpecificationLocal = null
		) : base(presenter) {
			if (cityRepository != null) {
				_cityRepository = cityRepository;
			}
			if (citySpecification != null) {
				_citySpecification = citySpecification;
			}
			if (cityRepositoryLocal != null) {
				_cityRepositoryLocal = cityRepositoryLocal;
			}
			if (citySpecificationLocal != null) {
				_citySpecificationLocal = citySpecificationLocal;
			}
		}

		/// <summary>
		/// Passes the repository's response back unchanged, with no filtering or marking here.
		/// </summary>
		public async Task<DataSource.DataResponse<DataSource.City>> GetCityDataAsync(
			 string phrase
		) {
			IBundle parameters = new CityRequestParamsBundle(
				phrase,
				_cityTypes
			);

			return await _cityRepository.QueryAsync(_citySpecification, parameters);
		}
		
		/// <summary>
		/// Takes no parameter bundle; the local selected-city specification alone decides the
		/// result.
		/// </summary>
		public async Task<DataSource.DataResponse<DataSource.City>> GetSelectedCityDataAsync() {
			return await _cityRepositoryLocal.QueryAsync(_citySpecificationLocal);
		}

		/// <summary>
		/// Changes go to the search repository, so the local repository read by
		/// GetSelectedCityDataAsync is not written here.
		/// </summary>
		public async Task AddCityAsync(City city) {
			IList<City> cities = new List<City>() { city };
			await _cityRepository.AddAsync(cities);
		}
		public async Task RemoveCityAsync(City city) {
			IList<City> cities = new List<City>() { city };
			await _cityRepository.RemoveAsync(cities);
		}
		public async Task UpdateCityAsync(City city) {
			IList<City> cities = new List<City>() { city };
			await _cityRepository.UpdateAsync(cities);
		}
	}
}
