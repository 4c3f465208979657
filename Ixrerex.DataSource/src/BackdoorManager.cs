/*
 * Lets UI tests steer the app by name. SetBackdoorParam turns a string into DIProvider
 * registrations that swap the default components for stub types, and into static flags read
 * elsewhere. Because Register overwrites the type held for a key, these calls only take effect if
 * they run after RegisterAllDependencies and before the component is resolved. Unknown names fall
 * through the switch and change nothing, and nothing here resets the flags.
 */
using Ixrerex.DataSource;


namespace Ixrerex.DataSource
{
    public static class BackdoorManager
    {
        /// <summary>
        /// Set only by the UITestsAreRunning parameter and never cleared in this class.
        /// </summary>
        public static bool UITestsAreRunning;

        public static bool SkipRodo; // Never ask for Rodo during UI tests since dialogs are unable to interact with
        public static bool ForceRodo; // Always ask for Rodo during UI tests

        /// <summary>
        /// Names are matched exactly and case-sensitively, and one call applies one case, so a test
        /// that needs several setups calls this once per name.
        /// </summary>
        public static void SetBackdoorParam(string param)
        {
            switch (param)
            {
                case "UITestsAreRunning":
                    {
                        UITestsAreRunning = true;
                        break;
                    }

                // Main Navigation
                case "PrepareRodoToShowMainScreen":
                    {
                        // Replaces the version-check remote specification and only the splash
                        // selected-city specification, leaving the non-splash selected-city key on
                        // its default type.
                        DIProvider.Register<StubVersionCheckNetworkSpecification_DontUpdate>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
                        DIProvider.Register<StubCityRealmSpecification_SampleSelectedCity>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);
                        break;
                    }
                case "PrepareSplashToShowRodoScreen":
                    {
                        // Same two registrations as the case above; the only difference is that
                        // ForceRodo is set.
                        DIProvider.Register<StubVersionCheckNetworkSpecification_DontUpdate>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
                        DIProvider.Register<StubCityRealmSpecification_SampleSelectedCity>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);

                        ForceRodo = true;
                        break;
                    }

                case "PrepareSplashToShowAppUpdateScreen":
                    {
                        // Replaces only the version-check remote specification, with the
                        // _MakeUpdate stub instead of _DontUpdate.
                        DIProvider.Register<StubVersionCheckNetworkSpecification_MakeUpdate>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
                        break;
                    }
                case "PrepareSplashToShowCitySelectScreen":
                    {
                        // Swaps the local city repository, the remote city specification and the
                        // splash selected-city specification (the last with the _NoData stub),
                        // then sets SkipRodo.
                        DIProvider.Register<StubVersionCheckNetworkSpecification_DontUpdate>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
                        DIProvider.Register<StubCityRealmRepository_DontSave>(DIProvider.ComponentName.CityLocalRepository);
                        DIProvider.Register<StubCityNetworkSpecification_SampleData>(DIProvider.ComponentName.CityRemoteSpecification);
                        DIProvider.Register<StubCityRealmSpecification_NoData>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);
                        SkipRodo = true;
                        break;
                    }
                case "PrepareSplashToShowMainScreen":
                    {
                        // Like the city-select case, except that both selected-city keys, splash
                        // and non-splash, get the _SampleSelectedCity stub.
                        DIProvider.Register<StubVersionCheckNetworkSpecification_DontUpdate>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
                        DIProvider.Register<StubCityRealmRepository_DontSave>(DIProvider.ComponentName.CityLocalRepository);
                        DIProvider.Register<StubCityNetworkSpecification_SampleData>(DIProvider.ComponentName.CityRemoteSpecification);
                        DIProvider.Register<StubCityRealmSpecification_SampleSelectedCity>(DIProvider.ComponentName.CityLocalSelectedSpecification);
                        DIProvider.Register<StubCityRealmSpecification_SampleSelectedCity>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);
                        SkipRodo = true;
                        break;
                    }

                // Home
                case "PrepareSampleHomeArticlesData":
                    {
                        // Swaps the home remote specification and the article local specification;
                        // unlike the other stubs, these two types carry no Stub prefix.
                        DIProvider.Register<ArticleHomeNetworkSpecification_SampleData>(DIProvider.ComponentName.ArticleHomeRemoteSpecification);
                        DIProvider.Register<ArticleHomeRealmSpecification_SampleData>(DIProvider.ComponentName.ArticleLocalSpecification);
                        break;
                    }

                // City Select
                case "PrepareSampleUnselectedCityData":
                    {
                        // The two city-select cases differ only in which stub takes
                        // CityLocalSpecification; only one holds at a time, because the later call
                        // overwrites the key.
                        DIProvider.Register<StubCityRealmSpecification_SampleDataUnselected>(DIProvider.ComponentName.CityLocalSpecification);
                        break;
                    }
                case "PrepareSampleSelectedCityData":
                    {
                        DIProvider.Register<StubCityRealmSpecification_SampleDataSelected>(DIProvider.ComponentName.CityLocalSpecification);
                        break;
                    }
                case "PrepareNoConnectionOnCitySelectData":
                    {
                        // The connection cases each replace just CityRemoteSpecification, so they
                        // can be combined with the sample local-city cases.
                        DIProvider.Register<StubCityNetworkSpecification_NoConnection>(DIProvider.ComponentName.CityRemoteSpecification);
                        break;
                    }
                case "PrepareConnectionErrorOnCitySelectData":
                    {
                        DIProvider.Register<StubCityNetworkSpecification_ErrorConnection>(DIProvider.ComponentName.CityRemoteSpecification);
                        break;
                    }

                // Article Browse
                case "PrepareSampleBrowseData":
                    {
                        // All four browse cases target the same key,
                        // ArticleBrowseRemoteSpecification, so whichever is applied last wins.
                        DIProvider.Register<StubArticleBrowseNetworkSpecification_SampleData>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
                        break;
                    }
                case "PrepareNoConnectionOnBrowseListData":
                    {
                        DIProvider.Register<StubArticleBrowseNetworkSpecification_NoConnection>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
                        break;
                    }
                case "PrepareErrorConnectionOnBrowseListData":
                    {
                        DIProvider.Register<StubArticleBrowseNetworkSpecification_ErrorConnection>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
                        break;
                    }
                case "PrepareNoDataOnBrowseListData":
                    {
                        DIProvider.Register<StubArticleBrowseNetworkSpecification_NoData>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
                        break;
                    }
            }
        }
    }
}
