/*
 * Backs the advanced RODO screen with the same settings flags and remote acceptance reporting as
 * the basic consent screen, but it checks for any selected city rather than a non-predefined one.
 * The flags and device id live in an ISettings store. Cities come from a local repository filtered
 * by a selected-cities specification. Acceptance goes out through a remote repository and
 * specification. Every collaborator falls back to a DIProvider instance or Settings.Instance
 * unless a non-null replacement reaches a constructor.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IInteractorRodoAdvanced" />
    public class InteractorRodoAdvanced : InteractorBase<IPresenterRodoAdvanced>, IInteractorRodoAdvanced
    {
        /// <summary>
        /// Holds whichever store the constructor chose; with no injection this is the
        /// Settings.Instance object also used by InteractorRodo's default.
        /// </summary>
        private ISettings _settings;

        /// <summary>
        /// These initializers execute before the constructor body, so the DIProvider providers are
        /// called even when a constructor argument later replaces the field.
        /// </summary>
        private IRepository<City> _cityRepository = DIProvider.ModuleCity.ProvideLocalRepository();
        private ISpecification _citySpecification = DIProvider.ModuleCity.ProvideLocalSelectedSpecification();

        private IRepository<RodoAcceptance> _remoteRodoAcceptanceRepository = DIProvider.ModuleRodoAcceptance.ProvideRemoteRepository();
        private ISpecification _remoteRodoAcceptanceSpecification = DIProvider.ModuleRodoAcceptance.ProvideRemoteSpecification();

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public InteractorRodoAdvanced(
            IRepository<City> cityRepository = null,
            ISpecification citySpecification = null,
            IRepository<RodoAcceptance> remoteRodoAcceptanceRepository = null,
            ISpecification remoteRodoAcceptanceSpecification = null,
            ISettings settings = null)
        {
            if (cityRepository != null)
                _cityRepository = cityRepository;
            if (citySpecification != null)
                _citySpecification = citySpecification;

            // Each remote dependency is swapped independently; passing only the repository keeps
            // the DIProvider specification.
            if (remoteRodoAcceptanceRepository != null)
                _remoteRodoAcceptanceRepository = remoteRodoAcceptanceRepository;
            if (remoteRodoAcceptanceSpecification != null)
                _remoteRodoAcceptanceSpecification = remoteRodoAcceptanceSpecification;

            _settings = settings ?? Settings.Instance;
        }

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public InteractorRodoAdvanced(
            IPresenterRodoAdvanced presenter,
            IRepository<City> cityRepository = null,
            ISpecification citySpecification = null,
            IRepository<RodoAcceptance> remoteRodoAcceptanceRepository = null,
            ISpecification remoteRodoAcceptanceSpecification = null,
            ISettings settings = null)
          : base(presenter)
        {
            // Same null-means-default rule as the presenter-less constructor, applied after
            // base(presenter) has run.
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

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public bool IsRodoAccepted()
            => _settings.IsRodoAccepted();

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public void SetRodoAccepted(bool accepted)
            => _settings.SetRodoAccepted(accepted);

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public async Task<bool> IsAnyCitySelected()
        {
            // Loads the cities matched by the selected specification; the IsAnyCitySelected
            // extension on the data decides the result.
            var response = await _cityRepository.QueryAsync(_citySpecification);
            return response.Data.IsAnyCitySelected();
        }

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public bool IsRodoAutoAccept()
            => _settings.IsRodoAutoAccept();

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public void SetRodoAutoAccept(bool accepted)
            => _settings.SetRodoAutoAccept(accepted);

        /// <inheritdoc cref="IInteractorRodoAdvanced" />
        public async void SendRodoStatistics(RodoAcceptance rodoAcceptance, string uniqueId)
        {
            // Only an empty or missing stored id is replaced, so the first uniqueId ever supplied
            // stays the device id for later calls.
            if (string.IsNullOrEmpty(_settings.GetDeviceId()))
            {
                _settings.SetDeviceId(uniqueId);
            }

            // Built from the stored id, not from uniqueId directly, so both branches above send
            // the persisted value.
            RodoAcceptanceRequestParamsBundle rodoAcceptanceRequestParamsBundle
                = new RodoAcceptanceRequestParamsBundle(rodoAcceptance, _settings.GetDeviceId());
            // Nothing from the response is used; as an async void method, the caller cannot await
            // this request.
            await _remoteRodoAcceptanceRepository.QueryAsync(_remoteRodoAcceptanceSpecification, rodoAcceptanceRequestParamsBundle);
        }
    }
}
