/*
 * Acts as a small service locator: each ComponentName key maps to one concrete type, and the
 * module classes fill that map and read from it. RegisterAllDependencies asks every module to
 * register its default types, and Register can later replace any of them. Each Provide method
 * calls Resolve, which builds a brand-new instance of whatever type the key holds at that moment.
 * Nothing is cached between resolves, registered types need a public parameterless constructor,
 * and a key must be registered before anything resolves it.
 */
using System;
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public static class DIProvider
    {
        /// <summary>
        /// One type per key; a second Register for the same key replaces the first, which is how
        /// BackdoorManager swaps in its stubs.
        /// </summary>
        private static readonly Dictionary<ComponentName, Type> dependencies = new Dictionary<ComponentName, Type>();

        /// <summary>
        /// Each of these properties builds a new module on every access; the module classes hold no
        /// fields, so any instance reads the same shared map.
        /// </summary>
        public static ModuleAppState ModuleAppState => new ModuleAppState();
        public static ModuleArticle ModuleArticle => new ModuleArticle();
        public static ModuleCategory ModuleCategory => new ModuleCategory();
        public static ModuleCity ModuleCity => new ModuleCity();
        public static ModuleOpenArticleHistory ModuleOpenArticleHistory => new ModuleOpenArticleHistory();
        public static ModuleRodoAcceptance ModuleRodoAcceptance => new ModuleRodoAcceptance();
        public static ModuleVersionCheck ModuleVersionCheck => new ModuleVersionCheck();

        /// <summary>
        /// Every module registers a separate set of keys, so the order here does not matter, but
        /// calling this again after stubs were registered puts the defaults back over them.
        /// </summary>
        public static void RegisterAllDependencies()
        {
            ModuleAppState.RegisterDependencies();
            ModuleArticle.RegisterDependencies();
            ModuleCategory.RegisterDependencies();
            ModuleCity.RegisterDependencies();
            ModuleOpenArticleHistory.RegisterDependencies();
            ModuleRodoAcceptance.RegisterDependencies();
            ModuleVersionCheck.RegisterDependencies();
        }

        /// <summary>
        /// The type is stored without checking that it fits the interface later asked for; a
        /// mismatch only shows up as an InvalidCastException in Resolve.
        /// </summary>
        public static void Register<ImplementationClass>(ComponentName forComponent)
        {
            dependencies[forComponent] = typeof(ImplementationClass);
        }

        public static T Resolve<T>(ComponentName forComponent)
        {
            // A key that was never registered throws here, so Provide calls made before
            // RegisterAllDependencies fail rather than return null.
            if (!dependencies.ContainsKey(forComponent))
            {
                throw new ArgumentNullException("No dependencies found!");
            }

            // Activator builds a fresh object each time, so two Provide calls for the same key
            // return two separate instances; a type with no public parameterless constructor fails
            // here.
            return (T)Activator.CreateInstance(dependencies[forComponent]);
        }

        /// <summary>
        /// A new key needs a Register call in some module before any code resolves it, or Resolve
        /// throws.
        /// </summary>
        public enum ComponentName
        {
            AppStateLocalRepository,
            AppStateLocalFindSpecification,

            ArticleMixRepository,
            ArticleMixSpecification,
            ArticleHomeRemoteRepository,
            ArticleHomeRemoteSpecification,
            ArticleBrowseRemoteRepository,
            ArticleBrowseRemoteSpecification,
            ArticleLocalRepository,
            ArticleLocalSpecification,
            ArticleLocalCleanupSpecification,
            ArticleLocalFindSpecification,

            CategoryMixRepository,
            CategoryMixSpecification,
            CategoryRemoteRepository,
            CategoryRemoteSpecification,
            CategoryLocalRepository,
            CategoryLocalSpecification,

            CityMixRepository,
            CityMixSpecification,
            CityRemoteRepository,
            CityRemoteSpecification,
            CityLocalRepository,
            CityLocalSpecification,
            CityLocalSelectedSpecificationOnSplash,
            CityLocalSelectedSpecification,
            CityLocalDeselectedNonPredefinedSpecification,

            OpenArticleHistoryLocalRepository,
            OpenArticleHistoryLocalSpecification,

            RodoAcceptanceRemoteRepository,
            RodoAcceptanceRemoteSpecification,

            VersionCheckRemoteRepository,
            VersionCheckRemoteSpecification
        }
    }

    /// <summary>
    /// AppState gets only local components, a repository and a find specification, and no
    /// BackdoorManager case replaces either key.
    /// </summary>
    public class ModuleAppState
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<AppStateCacheRepository>(DIProvider.ComponentName.AppStateLocalRepository);
            DIProvider.Register<AppStateCacheFindSpecification>(DIProvider.ComponentName.AppStateLocalFindSpecification);
        }

        /// <summary>
        /// Like every Provide method below, this returns a new object of whatever type is
        /// registered for the key when it is called, so a later Register changes what the next call
        /// gets.
        /// </summary>
        public IRepository<AppState> ProvideLocalRepository()
        {
            return DIProvider.Resolve<IRepository<AppState>>(DIProvider.ComponentName.AppStateLocalRepository);
        }

        public ICacheSpecification<AppState> ProvideLocalFindSpecification()
        {
            return DIProvider.Resolve<ICacheSpecification<AppState>>(DIProvider.ComponentName.AppStateLocalFindSpecification);
        }
    }

    /// <summary>
    /// Articles have mix, home remote, browse remote and local components; the local side has three
    /// separate specifications, for normal queries, cleanup and find.
    /// </summary>
    public class ModuleArticle
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<ArticleHomeMixRepository>(DIProvider.ComponentName.ArticleMixRepository);
            DIProvider.Register<ArticleHomeMixSpecification>(DIProvider.ComponentName.ArticleMixSpecification);
            DIProvider.Register<ArticleHomeNetworkRepository>(DIProvider.ComponentName.ArticleHomeRemoteRepository);
            DIProvider.Register<ArticleHomeNetworkSpecification>(DIProvider.ComponentName.ArticleHomeRemoteSpecification);
            // The browse remote repository uses the same type as the home remote repository; only
            // the specification types differ between home and browse.
            DIProvider.Register<ArticleHomeNetworkRepository>(DIProvider.ComponentName.ArticleBrowseRemoteRepository);
            DIProvider.Register<ArticleBrowseNetworkSpecification>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
            DIProvider.Register<ArticleHomeRealmRepository>(DIProvider.ComponentName.ArticleLocalRepository);
            DIProvider.Register<ArticleHomeRealmSpecification>(DIProvider.ComponentName.ArticleLocalSpecification);
            DIProvider.Register<ArticleHomeCleanupRealmSpecification>(DIProvider.ComponentName.ArticleLocalCleanupSpecification);
            DIProvider.Register<ArticleHomeFindSpecification>(DIProvider.ComponentName.ArticleLocalFindSpecification);
        }

        public IRepository<Article> ProvideMixRepository()
        {
            return DIProvider.Resolve<IRepository<Article>>(DIProvider.ComponentName.ArticleMixRepository);
        }

        /// <summary>
        /// Mix specifications are resolved as the non-generic ISpecification, while remote and
        /// local ones use typed interfaces.
        /// </summary>
        public ISpecification ProvideMixSpecification()
        {
            return DIProvider.Resolve<ISpecification>(DIProvider.ComponentName.ArticleMixSpecification);
        }

        public IRepository<Article> ProvideHomeRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<Article>>(DIProvider.ComponentName.ArticleHomeRemoteRepository);
        }

        /// <summary>
        /// BackdoorManager replaces this key with ArticleHomeNetworkSpecification_SampleData in its
        /// home sample data case.
        /// </summary>
        public INetworkSpecification<Article> ProvideHomeRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<Article>>(DIProvider.ComponentName.ArticleHomeRemoteSpecification);
        }

        public IRepository<Article> ProvideBrowseRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<Article>>(DIProvider.ComponentName.ArticleBrowseRemoteRepository);
        }

        /// <summary>
        /// All four BackdoorManager browse cases replace this key.
        /// </summary>
        public INetworkSpecification<Article> ProvideBrowseRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<Article>>(DIProvider.ComponentName.ArticleBrowseRemoteSpecification);
        }

        public IRepository<Article> ProvideLocalRepository()
        {
            return DIProvider.Resolve<IRepository<Article>>(DIProvider.ComponentName.ArticleLocalRepository);
        }

        /// <summary>
        /// BackdoorManager's home sample case also replaces this local specification key.
        /// </summary>
        public IRealmSpecification<Article> ProvideLocalSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<Article>>(DIProvider.ComponentName.ArticleLocalSpecification);
        }

        public IRealmSpecification<Article> ProvideLocalCleanupSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<Article>>(DIProvider.ComponentName.ArticleLocalCleanupSpecification);
        }

        public IRealmSpecification<Article> ProvideLocalFindSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<Article>>(DIProvider.ComponentName.ArticleLocalFindSpecification);
        }
    }

    /// <summary>
    /// Category has only default registrations; no BackdoorManager case replaces any of its keys.
    /// </summary>
    public class ModuleCategory
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<CategoryMixRepository>(DIProvider.ComponentName.CategoryMixRepository);
            DIProvider.Register<CategoryMixSpecification>(DIProvider.ComponentName.CategoryMixSpecification);
            DIProvider.Register<CategoryNetworkRepository>(DIProvider.ComponentName.CategoryRemoteRepository);
            DIProvider.Register<CategoryNetworkSpecification>(DIProvider.ComponentName.CategoryRemoteSpecification);
            DIProvider.Register<CategoryRealmRepository>(DIProvider.ComponentName.CategoryLocalRepository);
            DIProvider.Register<CategoryRealmSpecification>(DIProvider.ComponentName.CategoryLocalSpecification);
        }

        public IRepository<Category> ProvideMixRepository()
        {
            return DIProvider.Resolve<IRepository<Category>>(DIProvider.ComponentName.CategoryMixRepository);
        }

        public ISpecification ProvideMixSpecification()
        {
            return DIProvider.Resolve<ISpecification>(DIProvider.ComponentName.CategoryMixSpecification);
        }

        public IRepository<Category> ProvideRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<Category>>(DIProvider.ComponentName.CategoryRemoteRepository);
        }

        public INetworkSpecification<Category> ProvideRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<Category>>(DIProvider.ComponentName.CategoryRemoteSpecification);
        }

        public IRepository<Category> ProvideLocalRepository()
        {
            return DIProvider.Resolve<IRepository<Category>>(DIProvider.ComponentName.CategoryLocalRepository);
        }

        public IRealmSpecification<Category> ProvideLocalSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<Category>>(DIProvider.ComponentName.CategoryLocalSpecification);
        }
    }

    /// <summary>
    /// City has the most keys: besides the mix, remote and local pairs, it has three extra local
    /// specifications for selected and deselected cities.
    /// </summary>
    public class ModuleCity
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<CityMixRepository>(DIProvider.ComponentName.CityMixRepository);
            DIProvider.Register<CityMixSpecification>(DIProvider.ComponentName.CityMixSpecification);
            DIProvider.Register<CityNetworkRepository>(DIProvider.ComponentName.CityRemoteRepository);
            DIProvider.Register<CityNetworkSpecification>(DIProvider.ComponentName.CityRemoteSpecification);
            // BackdoorManager's city-select and splash main-screen cases replace this repository
            // with StubCityRealmRepository_DontSave.
            DIProvider.Register<CityRealmRepository>(DIProvider.ComponentName.CityLocalRepository);
            DIProvider.Register<CityRealmSpecification>(DIProvider.ComponentName.CityLocalSpecification);
            // Both selected-city keys default to the same type but stay separate keys, so a test
            // can stub the splash one alone, as BackdoorManager's PrepareRodoToShowMainScreen case
            // does.
            DIProvider.Register<CityRealmSelectedSpecification>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);
            DIProvider.Register<CityRealmSelectedSpecification>(DIProvider.ComponentName.CityLocalSelectedSpecification);
            DIProvider.Register<CityRealmDeselectedNonPredefinedSpecification>(DIProvider.ComponentName.CityLocalDeselectedNonPredefinedSpecification);
        }

        public IRepository<City> ProvideMixRepository()
        {
            return DIProvider.Resolve<IRepository<City>>(DIProvider.ComponentName.CityMixRepository);
        }

        public ISpecification ProvideMixSpecification()
        {
            return DIProvider.Resolve<ISpecification>(DIProvider.ComponentName.CityMixSpecification);
        }

        public IRepository<City> ProvideRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<City>>(DIProvider.ComponentName.CityRemoteRepository);
        }

        public INetworkSpecification<City> ProvideRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<City>>(DIProvider.ComponentName.CityRemoteSpecification);
        }

        public IRepository<City> ProvideLocalRepository()
        {
            return DIProvider.Resolve<IRepository<City>>(DIProvider.ComponentName.CityLocalRepository);
        }

        public IRealmSpecification<City> ProvideLocalSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<City>>(DIProvider.ComponentName.CityLocalSpecification);
        }

        /// <summary>
        /// Reads the splash-only key, which differs from ProvideLocalSelectedSpecification only
        /// when something has re-registered one of the two keys.
        /// </summary>
        public IRealmSpecification<City> ProvideLocalSelectedSpecificationOnSplash()
        {
            return DIProvider.Resolve<IRealmSpecification<City>>(DIProvider.ComponentName.CityLocalSelectedSpecificationOnSplash);
        }

        public IRealmSpecification<City> ProvideLocalSelectedSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<City>>(DIProvider.ComponentName.CityLocalSelectedSpecification);
        }

        public IRealmSpecification<City> ProvideLocalDeselectedNonPredefinedSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<City>>(DIProvider.ComponentName.CityLocalDeselectedNonPredefinedSpecification);
        }
    }

    /// <summary>
    /// Open article history is local only, with one repository and one specification.
    /// </summary>
    public class ModuleOpenArticleHistory
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<OpenArticleHistoryRealmRepository>(DIProvider.ComponentName.OpenArticleHistoryLocalRepository);
            DIProvider.Register<OpenArticleHistoryRealmSpecification>(DIProvider.ComponentName.OpenArticleHistoryLocalSpecification);
        }

        public IRepository<OpenArticleHistory> ProvideLocalRepository()
        {
            return DIProvider.Resolve<IRepository<OpenArticleHistory>>(DIProvider.ComponentName.OpenArticleHistoryLocalRepository);
        }

        public IRealmSpecification<OpenArticleHistory> ProvideLocalSpecification()
        {
            return DIProvider.Resolve<IRealmSpecification<OpenArticleHistory>>(DIProvider.ComponentName.OpenArticleHistoryLocalSpecification);
        }
    }

    /// <summary>
    /// Rodo acceptance is remote only; no BackdoorManager case replaces its keys, so they keep the
    /// default types.
    /// </summary>
    public class ModuleRodoAcceptance
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<RodoAcceptanceNetworkRepository>(DIProvider.ComponentName.RodoAcceptanceRemoteRepository);
            DIProvider.Register<RodoAcceptanceNetworkSpecification>(DIProvider.ComponentName.RodoAcceptanceRemoteSpecification);
        }

        public IRepository<RodoAcceptance> ProvideRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<RodoAcceptance>>(DIProvider.ComponentName.RodoAcceptanceRemoteRepository);
        }

        public INetworkSpecification<RodoAcceptance> ProvideRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<RodoAcceptance>>(DIProvider.ComponentName.RodoAcceptanceRemoteSpecification);
        }
    }

    /// <summary>
    /// Version check is remote only; each of BackdoorManager's five navigation cases replaces its
    /// specification key, while the repository key keeps its default.
    /// </summary>
    public class ModuleVersionCheck
    {
        public void RegisterDependencies()
        {
            DIProvider.Register<VersionCheckNetworkRepository>(DIProvider.ComponentName.VersionCheckRemoteRepository);
            DIProvider.Register<VersionCheckNetworkSpecification>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
        }

        public IRepository<VersionCheck> ProvideRemoteRepository()
        {
            return DIProvider.Resolve<IRepository<VersionCheck>>(DIProvider.ComponentName.VersionCheckRemoteRepository);
        }

        public INetworkSpecification<VersionCheck> ProvideRemoteSpecification()
        {
            return DIProvider.Resolve<INetworkSpecification<VersionCheck>>(DIProvider.ComponentName.VersionCheckRemoteSpecification);
        }
    }
}
