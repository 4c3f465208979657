/*
 * A named unit that CityRealm links to as its province, county or commune.
 */
using Realms;

namespace Ixrerex.DataSource
{
    public sealed class CityTercUnitRealm : RealmObject
    {
        public string Name { get; set; }
    }
}
