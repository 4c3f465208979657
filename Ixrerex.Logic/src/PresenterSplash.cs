/*
 * Drives the splash screen's startup sequence. When no cities are stored, it seeds predefined
 * cities first. It then checks the app version and may force an update, loads categories, and
 * finally routes to the Rodo, city selection or main screen. Each routing call that returns ends
 * the sequence, so the order of the checks decides which screen is shown.
 */
using System;
using System.Linq;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class PresenterSplash : PresenterBase<IInteractorSplash, IRoutingSplash, IViewSplash>, IPresenterSplash
    {
        public PresenterSplash(IInteractorSplash interactor, IRoutingSplash routing, IViewSplash view) :
            base(interactor, routing, view)
        {
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it; each step awaits the previous one in
        /// order.
        /// </summary>
        public async void UpdateView()
        {
            var localCities = await Interactor.GetSelectedCityAsync();

            // NoData means nothing is stored yet, so default cities are taken from the
            // configuration.
            if (localCities.Status.Code == DataResponseStatusCode.NoData)
            {
                var predefinedCities = await HelperConfiguration.GetPredefinedCities();

                // Runs only for its side effect of marking each city as predefined; the list it
                // produces is discarded.
                predefinedCities.Select((c) =>
                {
                    c.IsPredefined = true;
                    return c;
                }).ToList();

                predefinedCities.Select((c) =>
                {
                    // Every city gets the same value: all are selected only when fewer than three
                    // are predefined. For example, two cities leaves both selected, while three
                    // leaves none selected.
                    c.IsSelected = predefinedCities.Count() < 3;
                    return c;
                }).ToList();

                Interactor.SetDefaultCities(predefinedCities);
            }

            var versionCheckDataResponse = await Interactor.GetVersionCheckDataAsync(View.IsUITestMode());
            if (versionCheckDataResponse.Status.Code == DataResponseStatusCode.Success)
            {
                var appVersionName = View.GetAppVersionName();
                var appVersionCode = View.GetAppVersionCode();
                // Uses the first entry of the response data as the version check record.
                var versionCheckDetails = View.GetVersionCheckDetails(versionCheckDataResponse.Data[0]);

                if (versionCheckDetails.ShouldForceAppUpdate(appVersionName, appVersionCode))
                {
                    Routing.GoToAppUpdateScreen(versionCheckDetails);
                    return;
                }
            }
            else if (versionCheckDataResponse.Status.Code == DataResponseStatusCode.NoConnection || versionCheckDataResponse.Status.Code == DataResponseStatusCode.UnknownError)
            {
                // Connection and unknown errors only show a notice; startup continues and does not
                // stop here.
                View.ShowNoConnectionInfo();
            }

            // The result is not used here; the call is awaited so it finishes before any routing.
            await Interactor.GetCategoryDataAsync();

            // The Rodo check comes after the version check, so a forced update is shown before the
            // Rodo screen.
            if (!Interactor.IsRodoAccepted())
            {
                Routing.GoToRodoScreen();
                return;
            }

            // Tests the response read at the start, so a first run goes to city selection even
            // after default cities were stored.
            if (localCities.Status.Code == DataResponseStatusCode.NoData)
            {
                Routing.GoToCitySelectScreen();
            }
            else
            {
                Routing.GoToMainScreen();
            }
        }

        public void SendPageViewStats()
        {
            QuadeTra.QuadeTraManager.SendPageView(Stats.EventName_PageView_Splash);
        }
    }
}
