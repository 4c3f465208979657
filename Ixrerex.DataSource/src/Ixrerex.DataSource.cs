/*
 * Supplies the data layer's query objects and the conversions between stored and in-memory
 * records. Each specification is configured through WithBundle, which returns the same object so
 * the call can be chained, and is then queried through GetResultsAsync. Network specifications
 * receive the API, a connection check and an error sender; database specifications receive an open
 * Realm. Results come back wrapped in a DataResponse whose Status.Code is set on most paths.
 * Several specifications are fixed stubs that ignore their inputs and return hard-coded cities or
 * version checks. RealmDatabase holds the shared Realm configuration with its schema version and
 * migration, and the static mapper classes copy fields between Realm objects and plain models in
 * both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Realms;
using Refit;
using Plugin.Settings.Abstractions;
using Plugin.Settings;
using Plugin.Connectivity.Abstractions;
using Plugin.Connectivity;
using Microsoft.AppCenter.Crashes;

namespace Ixrerex.DataSource
{
        /// <summary>
        /// Stub network source that ignores the API and always returns the same ten sample cities,
        /// each in the search's town group, with Success. None of them is marked selected.
        /// </summary>
        public sealed class StubCityNetworkSpecification_SampleData : INetworkSpecification<City>
    {
        /// <summary>
        /// The stub takes nothing from the bundle. Returning this keeps the configure-then-query
        /// chain working, so any bundle, null included, is accepted.
        /// </summary>
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        /// <summary>
        /// None of api, helperConnection or helperErrorSender is read, so the stub answers Success
        /// even with no connection and works when given nulls.
        /// </summary>
        public async Task<DataResponse<City>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // Awaiting an already completed task does not yield, so the whole method runs
            // synchronously on the caller's thread. The await only makes the async method contain
            // an await.
            await Task.FromResult(0);
            // Every sample city here has Params.Order set to "10" and only a Province among its
            // units; County, Commune, Terc and Simc are not set.
            var gdansk = new City {
                Id = "1-1",
                Name = "Gdańsk",
                Slug = "gdansk",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var gdynia = new City {
                Id = "2-2",
                Name = "Gdynia",
                Slug = "gdynia",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var sopot = new City {
                Id = "3-3",
                Name = "Sopot",
                Slug = "sopot",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var slupsk = new City {
                Id = "4-4",
                Name = "Słupsk",
                Slug = "slupsk",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var lebork = new City {
                Id = "5-5",
                Name = "Lębork",
                Slug = "lebork",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var koscierzyna = new City {
                Id = "6-6",
                Name = "Kościerzyna",
                Slug = "koscierzyna",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var tczew = new City {
                Id = "7-7",
                Name = "Tczew",
                Slug = "tczew",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var pruszczGdanski = new City {
                Id = "8-8",
                Name = "Pruszcz Gdański",
                Slug = "puszczgdanski",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var kartuzy = new City {
                Id = "9-9",
                Name = "Kartuzy",
                Slug = "kartuzy",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var malbork = new City {
                Id = "10-10",
                Name = "Malbork",
                Slug = "malbork",
                Params = new CityParams() { Order = "10" },
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };

            // The list order is the order callers receive: Gdańsk first, Malbork tenth.
            var result = new DataResponse<City> {
                Data = new List<City> {
                    gdansk,
                    gdynia,
                    sopot,
                    slupsk,
                    lebork,
                    koscierzyna,
                    tczew,
                    pruszczGdanski,
                    kartuzy,
                    malbork
                }
            };
            // Status is written through an existing object, so this relies on DataResponse
            // providing a Status once constructed. Every specification below uses the same
            // pattern.
            result.Status.Code = DataResponseStatusCode.Success;
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Realm stub for an empty store. It never reads the Realm it is given and answers NoData
        /// with no Data assigned, which exercises a caller's empty-database path.
        /// </summary>
        public sealed class StubCityRealmSpecification_NoData : IRealmSpecification<City>
    {
        /// <summary>
        /// Nothing is read from the bundle; returning this keeps chained calls working.
        /// </summary>
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        /// <summary>
        /// The realm argument is unused, so null is accepted.
        /// </summary>
        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);
            // Data is left as DataResponse constructs it, so callers have to branch on Status.Code
            // rather than on Data.
            var result = new DataResponse<City>();
            result.Status.Code = DataResponseStatusCode.NoData;
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Realm stub returning the same ten towns as the network sample but without Params.
        /// Exactly two of them, Gdańsk and Tczew, have IsSelected set to true.
        /// </summary>
        public class StubCityRealmSpecification_SampleDataSelected : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);
            // IsSelected is set here and on Tczew; the other eight entries leave IsSelected unset.
            var gdansk = new City {
                Id = "1-1",
                Name = "Gdańsk",
                Slug = "gdansk",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                },
                IsSelected = true
            };
            var gdynia = new City {
                Id = "2-2",
                Name = "Gdynia",
                Slug = "gdynia",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var sopot = new City {
                Id = "3-3",
                Name = "Sopot",
                Slug = "sopot",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var slupsk = new City {
                Id = "4-4",
                Name = "Słupsk",
                Slug = "slupsk",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var lebork = new City {
                Id = "5-5",
                Name = "Lębork",
                Slug = "lebork",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var koscierzyna = new City {
                Id = "6-6",
                Name = "Kościerzyna",
                Slug = "koscierzyna",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var tczew = new City {
                Id = "7-7",
                Name = "Tczew",
                Slug = "tczew",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                },
                IsSelected = true
            };
            var pruszczGdanski = new City {
                Id = "8-8",
                Name = "Pruszcz Gdański",
                Slug = "puszczgdanski",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var kartuzy = new City {
                Id = "9-9",
                Name = "Kartuzy",
                Slug = "kartuzy",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var malbork = new City {
                Id = "10-10",
                Name = "Malbork",
                Slug = "malbork",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };

            // The order matches the network sample, so the two selected entries sit at the first
            // and seventh positions.
            var result = new DataResponse<City> {
                Data = new List<City> {
                    gdansk,
                    gdynia,
                    sopot,
                    slupsk,
                    lebork,
                    koscierzyna,
                    tczew,
                    pruszczGdanski,
                    kartuzy,
                    malbork
                }
            };
            // Success is reported for any input, because nothing here can fail.
            result.Status.Code = DataResponseStatusCode.Success;
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Realm stub with the same ten towns as the Selected stub, but none of them sets
        /// IsSelected.
        /// </summary>
        public class StubCityRealmSpecification_SampleDataUnselected : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        /// <summary>
        /// The realm argument is never read; the result is built entirely from literals.
        /// </summary>
        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);
            var gdansk = new City {
                Id = "1-1",
                Name = "Gdańsk",
                Slug = "gdansk",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var gdynia = new City {
                Id = "2-2",
                Name = "Gdynia",
                Slug = "gdynia",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var sopot = new City {
                Id = "3-3",
                Name = "Sopot",
                Slug = "sopot",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var slupsk = new City {
                Id = "4-4",
                Name = "Słupsk",
                Slug = "slupsk",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var lebork = new City {
                Id = "5-5",
                Name = "Lębork",
                Slug = "lebork",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var koscierzyna = new City {
                Id = "6-6",
                Name = "Kościerzyna",
                Slug = "koscierzyna",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var tczew = new City {
                Id = "7-7",
                Name = "Tczew",
                Slug = "tczew",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var pruszczGdanski = new City {
                Id = "8-8",
                Name = "Pruszcz Gdański",
                Slug = "puszczgdanski",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var kartuzy = new City {
                Id = "9-9",
                Name = "Kartuzy",
                Slug = "kartuzy",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };
            var malbork = new City {
                Id = "10-10",
                Name = "Malbork",
                Slug = "malbork",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                }
            };

            // Ids run from "1-1" to "10-10" in list order, the same Ids as the other ten-town
            // stubs, so entries can be matched across them by Id.
            var result = new DataResponse<City> {
                Data = new List<City> {
                    gdansk,
                    gdynia,
                    sopot,
                    slupsk,
                    lebork,
                    koscierzyna,
                    tczew,
                    pruszczGdanski,
                    kartuzy,
                    malbork
                }
            };
            result.Status.Code = DataResponseStatusCode.Success;
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Returns only the two towns that the Selected stub flags, Gdańsk (Id 1-1) and Tczew (Id
        /// 7-7), both with IsSelected set and with the same Ids and slugs as in the ten-town stubs.
        /// </summary>
        public class StubCityRealmSpecification_SampleSelectedCity : IRealmSpecification<City>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<City>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);
            var gdansk = new City {
                Id = "1-1",
                Name = "Gdańsk",
                Slug = "gdansk",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                },
                IsSelected = true
            };
            var tczew = new City {
                Id = "7-7",
                Name = "Tczew",
                Slug = "tczew",
                Province = new CityTercUnit() {
                    Name = "pomorskie"
                },
                IsSelected = true
            };

            // Two entries; the trailing comma in the collection initializer adds no element.
            var result = new DataResponse<City> {
                Data = new List<City> {
                    gdansk,
                    tczew,
                }
            };
            result.Status.Code = DataResponseStatusCode.Success;
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Looks up the stored open-history records whose Id equals the Id passed in through
        /// WithBundle.
        /// </summary>
        public class OpenArticleHistoryRealmSpecification : IRealmSpecification<OpenArticleHistory>
    {
        /// <summary>
        /// Set only by WithBundle. It stays null until then, and the as cast makes it null when the
        /// bundle is of any other type.
        /// </summary>
        private OpenArticleHistoryContainsBundle _openArticleHistoryContainsBundle;

        public ISpecification WithBundle(IBundle bundle)
        {
            // The as cast does not throw on a wrong type; it just stores null.
            _openArticleHistoryContainsBundle = bundle as OpenArticleHistoryContainsBundle;
            return this;
        }

        /// <summary>
        /// Precondition: WithBundle has already run with an OpenArticleHistoryContainsBundle,
        /// because the filter below reads its Id.
        /// </summary>
        public async Task<DataResponse<OpenArticleHistory>> GetResultsAsync(Realm realm)
        {
            await Task.FromResult(0);
            // The Where runs as a Realm query, and ToList copies the matches into a list, so Count
            // below is the number of stored records with that Id. If several share the Id, all of
            // them are returned.
            var resultsRealm = realm.All<OpenArticleHistoryRealm>()
                .Where(article => article.Id == _openArticleHistoryContainsBundle.Id)
                .ToList();
            var result = new DataResponse<OpenArticleHistory>();
            // Mapping happens before the count check, so with no match Data is an empty list, not
            // null.
            result.Data = OpenArticleHistoryMappers.Map(resultsRealm);
            // Only the empty case sets a code. With one or more matches, Status.Code keeps
            // whatever value DataResponse starts with.
            if (resultsRealm.Count == 0)
            {
                result.Status.Code = DataResponseStatusCode.NoData;
            }
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Sends an acceptance record and its unique id to the API. The response carries only a
        /// status and never any Data.
        /// </summary>
        public class RodoAcceptanceNetworkSpecification : INetworkSpecification<RodoAcceptance>
    {
        /// <summary>
        /// Set only by WithBundle; it is null until then or when the bundle is of another type.
        /// </summary>
        private RodoAcceptanceRequestParamsBundle _rodoAcceptanceRequestParams;

        public ISpecification WithBundle(IBundle bundle)
        {
            // The as cast turns a bundle of the wrong type into null instead of throwing.
            _rodoAcceptanceRequestParams = bundle as RodoAcceptanceRequestParamsBundle;
            return this;
        }

        /// <summary>
        /// The connection check comes first. When offline, the API is never called and the result
        /// is NoConnection.
        /// </summary>
        public async Task<DataResponse<RodoAcceptance>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            var result = new DataResponse<RodoAcceptance>();
            if (helperConnection.IsConnected())
            {
                try
                {
                    // Null-conditional access means a missing bundle passes null for both
                    // arguments instead of throwing here. The call's result is not kept, so
                    // reaching the next line only means it did not throw.
                    await api.SendRodoAcceptanceDataAsync(_rodoAcceptanceRequestParams?.RodoAcceptance, _rodoAcceptanceRequestParams?.UniqueId);
                    result.Status.Code = DataResponseStatusCode.Success;
                }
                catch (Exception exception)
                {
                    // Any exception maps to UnknownError and is not rethrown, so callers always
                    // get a DataResponse.
                    result.Status.Code = DataResponseStatusCode.UnknownError;
                    // The report names this class and method, then both acceptance fields and the
                    // unique id, each as a text prefix plus value. A null value leaves just the
                    // prefix; for example, a null UniqueId gives "id: ".
                    var errorParameters = new ErrorParams();
                    errorParameters.AddErrorParams(nameof(RodoAcceptanceNetworkSpecification), nameof(GetResultsAsync));
                    errorParameters.AddErrorParams("RodoAcceptanceStatus", "pp_an: " + _rodoAcceptanceRequestParams?.RodoAcceptance?.Pp_an);
                    errorParameters.AddErrorParams("RodoAcceptanceStatus", "pp_pr: " + _rodoAcceptanceRequestParams?.RodoAcceptance?.Pp_pr);
                    errorParameters.AddErrorParams("UniqueId", "id: " + _rodoAcceptanceRequestParams?.UniqueId);
                    // The status is already set before reporting, and SendError receives both the
                    // collected parameters and the original exception.
                    helperErrorSender.SendError(errorParameters, exception);
                }
            }
            else
            {
                result.Status.Code = DataResponseStatusCode.NoConnection;
            }
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Fetches the version-check data from the API through a retry helper and passes its Data
        /// through to the caller.
        /// </summary>
        public sealed class VersionCheckNetworkSpecification : INetworkSpecification<VersionCheck>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<VersionCheck>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            var result = new DataResponse<VersionCheck>();
            // When offline, the retry helper and the API are skipped entirely.
            if (helperConnection.IsConnected())
            {
                try
                {
                    // The API call is wrapped in a lambda so HelperApiRetry can invoke it more
                    // than once; 3 and 100 are the arguments passed to that helper. Whatever the
                    // helper finally throws reaches the catch below.
                    var response = await HelperApiRetry<VersionCheck>.RetryOnExceptionAsync(() => api.GetVersionCheckDataAsync(), 3, 100);
                    // Only Data is copied on success. Status.Code is not set on this path, so it
                    // keeps the value DataResponse starts with.
                    result.Data = response.Data;
                }
                catch (Exception exception)
                {
                    // Any failure after the retries maps to UnknownError, and the exception goes
                    // to the error sender instead of propagating.
                    result.Status.Code = DataResponseStatusCode.UnknownError;
                    var errorParameters = new ErrorParams();
                    errorParameters.AddErrorParams(nameof(VersionCheckNetworkSpecification), nameof(GetResultsAsync));
                    helperErrorSender.SendError(errorParameters, exception);
                }
            }
            else
            {
                // NoConnection leaves Data as DataResponse constructs it.
                result.Status.Code = DataResponseStatusCode.NoConnection;
            }
            return result;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Stub version check with VersionCode "0" and VersionName "0.0.1" on both platforms,
        /// returned with Success for any input and without touching the API.
        /// </summary>
        public sealed class StubVersionCheckNetworkSpecification_DontUpdate : INetworkSpecification<VersionCheck>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<VersionCheck>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            // This completes synchronously; the await only makes the async method contain an
            // await.
            await Task.FromResult(0);
            // Android and Ios share the title, company, package and app name, and differ in icon,
            // message, store link and button text.
            var result = new VersionCheck {
                Android = new VersionCheckDetails() {
                    Title = "Wymagana aktualizacja aplikacji Ixrerex",
                    AppIconUrl = "https://static.example/mobile/mobile_ixrerex/android-logo.png",
                    AppCompany = "NordaZa sp. z o.o.",
                    AppPackage = "pl.nordaza.ixrerex.wiadomosci",
                    AppName = "Ixrerex",
                    Message = "Aplikacja \"Ixrerex\" do uruchomienia wymaga aktualizacji w Google Play",
                    StoreUrl = "market://details?id=pl.nordaza.ixrerex.wiadomosci",
                    ButtonText = "AKTUALIZUJ",
                    VersionCode = "0",
                    VersionName = "0.0.1"
                },
                Ios = new VersionCheckDetails() {
                    Title = "Wymagana aktualizacja aplikacji Ixrerex",
                    AppIconUrl = "https://static.example/mobile/mobile_ixrerex/ios-logo.png",
                    AppCompany = "NordaZa sp. z o.o.",
                    AppPackage = "pl.nordaza.ixrerex.wiadomosci",
                    AppName = "Ixrerex",
                    Message = "Aplikacja do uruchomienia wymaga aktualizacji w App Store",
                    StoreUrl = "itms-apps://itunes.apple.com/app/id0000000000",
                    ButtonText = "Aktualizuj w App Store ➔",
                    VersionCode = "0",
                    VersionName = "0.0.1"
                }
            };

            // The single VersionCheck is wrapped in a one-element list, the same list shape the
            // live specification copies from the API response.
            var dataResponse = new DataResponse<VersionCheck> {
                Data = new List<VersionCheck> {
                    result
                }
            };
            dataResponse.Status.Code = DataResponseStatusCode.Success;
            return dataResponse;
        }
    }
}
namespace Ixrerex.DataSource
{
        /// <summary>
        /// Identical to the DontUpdate stub except for VersionCode "99999999" and VersionName
        /// "99.99.99" on both platforms.
        /// </summary>
        public sealed class StubVersionCheckNetworkSpecification_MakeUpdate : INetworkSpecification<VersionCheck>
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }

        public async Task<DataResponse<VersionCheck>> GetResultsAsync(IApi api, IHelperConnection helperConnection, IHelperErrorSender helperErrorSender)
        {
            await Task.FromResult(0);
            // Only the two version fields per platform differ from the other stub, so a comparison
            // on them alone decides which path a caller takes.
            var result = new VersionCheck {
                Android = new VersionCheckDetails() {
                    Title = "Wymagana aktualizacja aplikacji Ixrerex",
                    AppIconUrl = "https://static.example/mobile/mobile_ixrerex/android-logo.png",
                    AppCompany = "NordaZa sp. z o.o.",
                    AppPackage = "pl.nordaza.ixrerex.wiadomosci",
                    AppName = "Ixrerex",
                    Message = "Aplikacja \"Ixrerex\" do uruchomienia wymaga aktualizacji w Google Play",
                    StoreUrl = "market://details?id=pl.nordaza.ixrerex.wiadomosci",
                    ButtonText = "AKTUALIZUJ",
                    VersionCode = "99999999",
                    VersionName = "99.99.99"
                },
                Ios = new VersionCheckDetails() {
                    Title = "Wymagana aktualizacja aplikacji Ixrerex",
                    AppIconUrl = "https://static.example/mobile/mobile_ixrerex/ios-logo.png",
                    AppCompany = "NordaZa sp. z o.o.",
                    AppPackage = "pl.nordaza.ixrerex.wiadomosci",
                    AppName = "Ixrerex",
                    Message = "Aplikacja do uruchomienia wymaga aktualizacji w App Store",
                    StoreUrl = "itms-apps://itunes.apple.com/app/id0000000000",
                    ButtonText = "Aktualizuj w App Store ➔",
                    VersionCode = "99999999",
                    VersionName = "99.99.99"
                }
            };

            // Same one-element list wrapping as the other version stub.
            var dataResponse = new DataResponse<VersionCheck> {
                Data = new List<VersionCheck> {
                    result
                }
            };
            dataResponse.Status.Code = DataResponseStatusCode.Success;
            return dataResponse;
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Process-wide holder of the Realm configuration. The first read of Instance builds it, and
    /// every later read returns the same object.
    /// </summary>
    public class RealmDatabase
    {
        /// <summary>
        /// Declared volatile so a thread that skips the lock still sees a fully published instance,
        /// which the double-checked read below relies on.
        /// </summary>
        private static volatile RealmDatabase _instance = null;
        /// <summary>
        /// A private lock object, so no outside code can take the same lock.
        /// </summary>
        private static object _syncObject = new object();

        public static RealmDatabase Instance
        {
            get
            {
                // The outer check avoids locking once the instance exists. The inner check, inside
                // the lock, stops two threads that both saw null from each building an instance.
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new RealmDatabase();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each read calls Realm.GetInstance with the shared configuration, so nothing is cached
        /// here. Realm instances are bound to the thread that opened them, so read this on the
        /// thread where the Realm is used.
        /// </summary>
        public Realm Realm
        {
            get
            {
                return Realm.GetInstance(_realmConfig);
            }
        }

        /// <summary>
        /// Assigned once in the private constructor and reused for every Realm opened through this
        /// class.
        /// </summary>
        private RealmConfiguration _realmConfig;

        private RealmDatabase()
        {            
            // The cast assumes DefaultConfiguration is a RealmConfiguration; any other type throws
            // InvalidCastException on the first read of Instance.
            _realmConfig = (RealmConfiguration)RealmConfiguration.DefaultConfiguration;
            // A file stored at a lower schema version is migrated when it is opened with this
            // configuration.
            _realmConfig.SchemaVersion = 14;
            // Realm runs this callback only when the stored schema version is lower than the
            // configured one. The lambda contains no await, so all its work happens before it
            // returns.
            _realmConfig.MigrationCallback += async (migration, oldSchemaVersion) => {
                // With SchemaVersion at 14 this test always passes when the callback runs. It
                // keeps the wipe limited to older files if the version is raised; for example, a
                // file at 14 opened with version 15 keeps its cities.
                if (oldSchemaVersion < 14) {
                    // All stored cities are deleted, selection flags included, so an upgraded
                    // store starts with no cities. Other object types are untouched by this
                    // callback.
                    migration.NewRealm.RemoveAll<CityRealm>();
                }
            };
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Converts articles between the Realm object and the plain model field by field. The model's
    /// lists are always new lists filled by copying, not the Realm collections themselves.
    /// </summary>
    public static class ArticleRealmMappers
    {
        public static Article Map(this ArticleRealm articleRealm)
        {
            // Each call returns a new Article; nothing is cached or shared between calls.
            var article = new Article();
            article.Id = articleRealm.Id;
            article.UpdatedTimestamp = articleRealm.UpdatedTimestamp;
            article.PublishedTimestamp = articleRealm.PublishedTimestamp;
            article.EditedTimestamp = articleRealm.EditedTimestamp;
            article.Title = articleRealm.Title;
            article.ShortTitle = articleRealm.ShortTitle;
            article.Lead = articleRealm.Lead;
            article.Url = articleRealm.Url;
            article.PhotoCount = articleRealm.PhotoCount;
            article.VideoUrl = articleRealm.VideoUrl;
            article.ImageUrl = articleRealm.ImageUrl;
            article.ServiceLogoUrl = articleRealm.ServiceLogoUrl;
            article.IsHomeArticle = articleRealm.IsHomeArticle;
            article.IsMarkedAsDisplayed = articleRealm.IsMarkedAsDisplayed;
            article.IsMarkedAsReaded = articleRealm.IsMarkedAsReaded;
            // The three lists are always created, so an Article from storage has empty City, Terc
            // and Simc lists rather than null, even when the stored lists are null.
            article.City = new List<string>();
            article.Terc = new List<string>();
            article.Simc = new List<string>();
            // Strings are copied one by one in stored order; a null source list adds nothing.
            if (articleRealm.City != null) {
                foreach (var cityString in articleRealm.City) {
                    article.City.Add(cityString);
                }
            }
            if (articleRealm.Terc != null) {
                foreach (var tercString in articleRealm.Terc) {
                    article.Terc.Add(tercString);
                }
            }
            if (articleRealm.Simc != null) {
                foreach (var simcString in articleRealm.Simc) {
                    article.Simc.Add(simcString);
                }
            }
            return article;
        }

        /// <summary>
        /// Maps element by element and keeps the input order. A null list throws
        /// NullReferenceException from the foreach.
        /// </summary>
        public static IList<Article> Map(this IList<ArticleRealm> articlesRealm)
        {
            var articles = new List<Article>();
            foreach (var articleRealm in articlesRealm)
            {
                articles.Add(articleRealm.Map());
            }
            return articles;
        }

        /// <summary>
        /// Returns a new ArticleRealm that has not been added to any Realm; writing it is up to the
        /// caller.
        /// </summary>
        public static ArticleRealm Map(this Article article)
        {
            var articleRealm = new ArticleRealm();
            articleRealm.Id = article.Id;
            articleRealm.UpdatedTimestamp = article.UpdatedTimestamp;
            articleRealm.PublishedTimestamp = article.PublishedTimestamp;
            articleRealm.EditedTimestamp = article.EditedTimestamp;
            articleRealm.Title = article.Title;
            articleRealm.ShortTitle = article.ShortTitle;
            articleRealm.Lead = article.Lead;
            articleRealm.Url = article.Url;
            articleRealm.ImageUrl = article.ImageUrl;
            articleRealm.PhotoCount = article.PhotoCount;
            articleRealm.VideoUrl = article.VideoUrl;
            articleRealm.ServiceLogoUrl = article.ServiceLogoUrl;
            articleRealm.IsHomeArticle = article.IsHomeArticle;
            articleRealm.IsMarkedAsDisplayed = article.IsMarkedAsDisplayed;
            articleRealm.IsMarkedAsReaded = article.IsMarkedAsReaded;
            // Strings are appended to the lists the new ArticleRealm exposes. A null list on the
            // Article adds nothing, which leaves that stored list empty.
            if (article.City != null) {
                foreach (var cityString in article.City) {
                    articleRealm.City.Add(cityString);
                }
            }
            if (article.Terc != null) {
                foreach (var tercString in article.Terc) {
                    articleRealm.Terc.Add(tercString);
                }
            }
            if (article.Simc != null) {
                foreach (var simcString in article.Simc) {
                    articleRealm.Simc.Add(simcString);
                }
            }
            return articleRealm;
        }

        /// <summary>
        /// Maps each article through the single-item overload and keeps the input order.
        /// </summary>
        public static IList<ArticleRealm> Map(this IList<Article> articles)
        {
            var articlesRealm = new List<ArticleRealm>();
            foreach (var article in articles)
            {
                articlesRealm.Add(article.Map());
            }
            return articlesRealm;
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Copies Id, Index, Name and Slug in both directions. Unlike the city mapper, the slug is
    /// taken as given.
    /// </summary>
    public static class CategoryRealmMappers
    {
        public static Category Map(this CategoryRealm categoryRealm)
        {
            var category = new Category();
            category.Id = categoryRealm.Id;
            category.Index = categoryRealm.Index;
            category.Name = categoryRealm.Name;
            category.Slug = categoryRealm.Slug;
            return category;
        }

        /// <summary>
        /// Keeps input order; a null list throws NullReferenceException from the foreach.
        /// </summary>
        public static IList<Category> Map(this IList<CategoryRealm> categoriesRealm)
        {
            var categories = new List<Category>();
            foreach (var categoryRealm in categoriesRealm)
            {
                categories.Add(categoryRealm.Map());
            }
            return categories;
        }

        public static CategoryRealm Map(this Category category)
        {
            var categoryRealm = new CategoryRealm();
            categoryRealm.Id = category.Id;
            categoryRealm.Index = category.Index;
            categoryRealm.Name = category.Name;
            categoryRealm.Slug = category.Slug;
            return categoryRealm;
        }

        /// <summary>
        /// Each result is a new CategoryRealm that has not been added to any Realm.
        /// </summary>
        public static IList<CategoryRealm> Map(this IList<Category> categories)
        {
            var categoriesRealm = new List<CategoryRealm>();
            foreach (var category in categories)
            {
                categoriesRealm.Add(category.Map());
            }
            return categoriesRealm;
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Converts cities in both directions, including their Province, County and Commune units
    /// through CityTercUnitRealmMappers.
    /// </summary>
    public static class CityRealmMappers
    {
        /// <summary>
        /// A city loaded from the database is never a placeholder. IsPlaceholder is forced to false
        /// whatever was stored. A missing nested unit stays null.
        /// </summary>
        public static City Map(this CityRealm cityRealm)
        {
            var city = new City();
            city.Id = cityRealm.Id;
            city.Name = cityRealm.Name;
            city.Slug = cityRealm.Slug;
            // IsSelected, IsPredefined and SelectionTimestamp are copied, so selection state
            // survives storing and loading.
            city.IsSelected = cityRealm.IsSelected;
            city.IsPredefined = cityRealm.IsPredefined;
            city.SelectionTimestamp = cityRealm.SelectionTimestamp;
            city.IsPlaceholder = false;
            city.Terc = cityRealm.Terc;
            city.Simc = cityRealm.Simc;
            city.Type = cityRealm.Type;
            city.TypeLabel = cityRealm.TypeLabel;
            city.Province = cityRealm.Province?.Map();
            city.County = cityRealm.County?.Map();
            city.Commune = cityRealm.Commune?.Map();
            return city;
        }

        /// <summary>
        /// Keeps the order.
        /// </summary>
        public static IList<City> Map(this IList<CityRealm> citiesRealm)
        {
            var cities = new List<City>();
            // A null list throws NullReferenceException from the foreach.
            foreach (var cityRealm in citiesRealm)
            {
                cities.Add(cityRealm.Map());
            }
            return cities;
        }

        /// <summary>
        /// The stored slug is always derived from Name through ConvertToSlug; any Slug set on the
        /// incoming City is not used. A missing Province, County or Commune stays null (the UI-test
        /// sample towns have only a province).
        /// </summary>
        public static CityRealm Map(this City city)
        {
            // Params is not copied in either direction, so a City loaded back from storage has no
            // Params even if it had them when it was stored.
            var cityRealm = new CityRealm();
            cityRealm.Id = city.Id;
            cityRealm.Name = city.Name;
            cityRealm.Slug = city.Name.ConvertToSlug();
            cityRealm.IsSelected = city.IsSelected;
            cityRealm.IsPredefined = city.IsPredefined;
            cityRealm.SelectionTimestamp = city.SelectionTimestamp;
            cityRealm.Terc = city.Terc;
            cityRealm.Simc = city.Simc;
            cityRealm.Type = city.Type;
            cityRealm.TypeLabel = city.TypeLabel;
            cityRealm.Province = city.Province?.Map();
            cityRealm.County = city.County?.Map();
            cityRealm.Commune = city.Commune?.Map();
            return cityRealm;
        }

        /// <summary>
        /// Each city goes through the single-item Map above, so every stored slug is recomputed
        /// from that city's Name. The output keeps the input order.
        /// </summary>
        public static IList<CityRealm> Map(this IList<City> cities)
        {
            var citiesRealm = new List<CityRealm>();
            foreach (var city in cities)
            {
                citiesRealm.Add(city.Map());
            }
            return citiesRealm;
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Only Name is carried in either direction; no other unit data passes through these mappers.
    /// </summary>
    public static class CityTercUnitRealmMappers
    {
        public static CityTercUnit Map(this CityTercUnitRealm cityTercUnitRealm)
        {
            var cityTercUnit = new CityTercUnit();
            cityTercUnit.Name = cityTercUnitRealm.Name;
            return cityTercUnit;
        }

        /// <summary>
        /// Keeps input order; a null list throws NullReferenceException from the foreach.
        /// </summary>
        public static IList<CityTercUnit> Map(this IList<CityTercUnitRealm> cityTercUnitsRealm)
        {
            var cityTercUnits = new List<CityTercUnit>();
            foreach (var cityTercUnitRealm in cityTercUnitsRealm)
            {
                cityTercUnits.Add(cityTercUnitRealm.Map());
            }
            return cityTercUnits;
        }

        public static CityTercUnitRealm Map(this CityTercUnit cityTercUnit)
        {
            var cityTercUnitRealm = new CityTercUnitRealm();
            cityTercUnitRealm.Name = cityTercUnit.Name;
            return cityTercUnitRealm;
        }

        /// <summary>
        /// Each result is a new CityTercUnitRealm that has not been added to any Realm.
        /// </summary>
        public static IList<CityTercUnitRealm> Map(this IList<CityTercUnit> cityTercUnits)
        {
            var cityTercUnitsRealm = new List<CityTercUnitRealm>();
            foreach (var cityTercUnit in cityTercUnits)
            {
                cityTercUnitsRealm.Add(cityTercUnit.Map());
            }
            return cityTercUnitsRealm;
        }
    }
}
namespace Ixrerex.DataSource
{
    /// <summary>
    /// Copies Id and OpenTimestamp in both directions. OpenArticleHistoryRealmSpecification uses
    /// the list overload to turn query results into models.
    /// </summary>
    public static class OpenArticleHistoryMappers
    {
        public static OpenArticleHistory Map(this OpenArticleHistoryRealm openArticleHistoryRealm)
        {
            var openArticleHistory = new OpenArticleHistory();
            openArticleHistory.Id = openArticleHistoryRealm.Id;
            openArticleHistory.OpenTimestamp = openArticleHistoryRealm.OpenTimestamp;
            return openArticleHistory;
        }

        /// <summary>
        /// Returns an empty list for an empty input, which is what lets the history lookup report
        /// NoData with a non-null Data.
        /// </summary>
        public static IList<OpenArticleHistory> Map(this IList<OpenArticleHistoryRealm> openArticlesHistoryRealm)
        {
            var openArticlesHistory = new List<OpenArticleHistory>();
            foreach (var openArticleHistoryRealm in openArticlesHistoryRealm)
            {
                openArticlesHistory.Add(openArticleHistoryRealm.Map());
            }
            return openArticlesHistory;
        }

        /// <summary>
        /// Returns a new OpenArticleHistoryRealm that has not been added to any Realm; storing it
        /// is up to the caller.
        /// </summary>
        public static OpenArticleHistoryRealm Map(this OpenArticleHistory openArticleHistory)
        {
            var openArticleHistoryRealm = new OpenArticleHistoryRealm();
            openArticleHistoryRealm.Id = openArticleHistory.Id;
            openArticleHistoryRealm.OpenTimestamp = openArticleHistory.OpenTimestamp;
            return openArticleHistoryRealm;
        }

        public static IList<OpenArticleHistoryRealm> Map(this IList<OpenArticleHistory> openArticlesHistory)
        {
            var openArticlesHistoryRealm = new List<OpenArticleHistoryRealm>();
            foreach (var openArticleHistory in openArticlesHistory)
            {
                openArticlesHistoryRealm.Add(openArticleHistory.Map());
            }
            return openArticlesHistoryRealm;
        }
    }
}
