/*
 * Stores the RODO accepted and auto-accept flags and a device id in an ISettings store, and
 * reports acceptance to a remote service. One query reads local cities through a selected-cities
 * specification. Another call sends an acceptance request through a remote repository with its own
 * specification. Each collaborator defaults to a DIProvider instance or Settings.Instance, and the
 * constructors replace only those given as non-null arguments, so tests can inject any subset.
 */
using Ixrerex.DataSource;
using System.Reactive;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IInteractorRodo" />
	public class InteractorRodo : InteractorBase<IPresenterRodo>, IInteractorRodo
    {
        /// <summary>
        /// Set in each constructor to the injected settings or Settings.Instance, and every flag
        /// and device-id method below goes through it.
        /// </summary>
        private ISettings _settings;

        /// <summary>
        /// Field initializers run before either constructor body, so these DIProvider calls happen
        /// even when a replacement is passed; the constructor then overwrites the field.
        /// </summary>
        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

        private IRepository<RodoAcceptance> _remoteRodoAcceptanceRepository = DIProvider.ModuleRodoAcceptance.ProvideRemoteRepository();
        private ISpecification _remoteRodoAcceptanceSpecification = DIProvider.ModuleRodoAcceptance.ProvideRemoteSpecification();

        /// <inheritdoc cref="IInteractorRodo" />
		public InteractorRodo(
            IRepository<City> cityRepository = null,
            ISpecification citySpecification = null,
            IRepository<RodoAcceptance> remoteRodoAcceptanceRepository = null,
            ISpecification remoteRodoAcceptanceSpecification = null,
            ISettings settings = null)
        {
            // A null argument keeps the DIProvider default, so only non-null parameters take
            // effect.
            if (cityRepository != null)
                _cityRepository = cityRepository;
            if (citySpecification != null)
                _citySpecification = citySpecification;

            if (remoteRodoAcceptanceRepository != null)
                _remoteRodoAcceptanceRepository = remoteRodoAcceptanceRepository;
            if (remoteRodoAcceptanceSpecification != null)
                _remoteRodoAcceptanceSpecification = remoteRodoAcceptanceSpecification;

            _settings = settings ?? Settings.Instance;
        }

        /// <inheritdoc cref="IInteractorRodo" />
		public InteractorRodo(
            IPresenterRodo presenter,
            IRepository<City> cityRepository = null,
            ISpecification citySpecification = null,
            IRepository<RodoAcceptance> remoteRodoAcceptanceRepository = null,
            ISpecification remoteRodoAcceptanceSpecification = null,
            ISettings settings = null)
          : base(presenter)
        {
            if (cityRepository != null)
                _cityRepository = cityRepository;
            if (citySpecification != null)
                _citySpecification = citySpecification;

            if (remoteRodoAcceptanceRepository != null)
                _remoteRodoAcceptanceRepository = remoteRodoAcceptanceRepository;
            if (remoteRodoAcceptanceSpecification != null)
                _remoteRodoAcceptanceSpecification = remoteRodoAcceptanceSpecification;

            _settings = settings ?? Settings.Instance;
        }

        /// <inheritdoc cref="IInteractorRodo" />
        public void SetRodoAccepted(bool accepted)
            => _settings.SetRodoAccepted(accepted);

        /// <inheritdoc cref="IInteractorRodo" />
        public bool IsRodoAccepted()
            => _settings.IsRodoAccepted();

        /// <inheritdoc cref="IInteractorRodo" />
        public async Task<bool> IsAnyCityNonPredefinedSelected()
        {
            // Fetches the cities matched by the selected specification, then leaves the
            // non-predefined check to the IsAnyCityNonPredefinedSelected extension on the returned
            // data.
            var response = await _cityRepository.QueryAsync(_citySpecification);
            return response.Data.IsAnyCityNonPredefinedSelected();
        }

        /// <inheritdoc cref="IInteractorRodo" />
        public bool IsRodoAutoAccept()
            => _settings.IsRodoAutoAccept();

        /// <inheritdoc cref="IInteractorRodo" />
        public void SetRodoAutoAccept(bool accepted)
            => _settings.SetRodoAutoAccept(accepted);

        /// <inheritdoc cref="IInteractorRodo" />
        public async void SendRodoStatistics(RodoAcceptance rodoAcceptance, string uniqueId)
        {
            // The device id is written only once: if settings already hold a non-empty id,
            // uniqueId is ignored, e.g. stored "a1" with uniqueId "b2" still sends "a1".
            if (string.IsNullOrEmpty(_settings.GetDeviceId()))
            {
                _settings.SetDeviceId(uniqueId);
            }

            // The id is read back from settings, so the request always carries the persisted value
            // rather than the argument.
            RodoAcceptanceRequestParamsBundle rodoAcceptanceRequestParamsBundle = new RodoAcceptanceRequestParamsBundle(rodoAcceptance, _settings.GetDeviceId());
            // The response is discarded, and because the method is async void, callers get no task
            // to await and continue once this await yields.
            await _remoteRodoAcceptanceRepository.QueryAsync(_remoteRodoAcceptanceSpecification, rodoAcceptanceRequestParamsBundle);
        }

    }
}
