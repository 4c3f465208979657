/*
 * A city record stored by Realm and keyed by a string Id. It holds selection state and Terc and
 * Simc codes, and links to three named units.
 */
using Realms;

namespace Ixrerex.DataSource
{
    public sealed class CityRealm : RealmObject
    {
        [PrimaryKey]
        public string Id { get; set; }


        public string Name { get; set; }

        public string Slug { get; set; }

        public bool IsSelected { get; set; }

        public long SelectionTimestamp { get; set; }

        public bool IsPredefined { get; set; }


        public string Terc { get; set; }

        public string Simc { get; set; }

        public string Type { get; set; }

        public string TypeLabel { get; set; }


        /// <summary>
        /// Each link refers to a separate CityTercUnitRealm object, or is null if unset.
        /// </summary>
        public CityTercUnitRealm Province { get; set; }

        public CityTercUnitRealm County { get; set; }

        public CityTercUnitRealm Commune { get; set; }
    }
}
