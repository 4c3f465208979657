/*
 * Registers five Realm model types, OpenArticleHistoryRealm among them, in RealmSchema's default
 * type list.
 */
using System.Runtime.CompilerServices;
using Realms.Schema;
using Ixrerex.DataSource;

internal class RealmModuleInitializer
{
    public static void Initialize()
    {
        RealmSchema.AddDefaultTypes(new[]
        {
            typeof(ArticleRealm),
            typeof(CategoryRealm),
            typeof(CityRealm),
            typeof(CityTercUnitRealm),
            typeof(OpenArticleHistoryRealm),
        });
    }
}
