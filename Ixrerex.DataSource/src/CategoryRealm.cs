/*
 * A category record stored by Realm, with a unique Id, an Index, a name and a slug.
 */
using Realms;

namespace Ixrerex.DataSource
{
    public class CategoryRealm : RealmObject
    {
        [PrimaryKey]
        public int Id { get; set; }

        public int Index { get; set; }

        public string Name { get; set; }

        public string Slug { get; set; }
    }
}
