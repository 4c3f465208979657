// Stand-in for Realm's configuration classes: the file path (in the app's Personal folder), schema version and migration callback.
using System;
using System.IO;

namespace Realms
{
    public abstract class RealmConfigurationBase
    {
        public static RealmConfigurationBase DefaultConfiguration { get; } = new RealmConfiguration();

        /// <summary>
        /// The file lives in the Personal folder of the moment (the device's data folder).
        /// </summary>
        public string DatabasePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "default.realm");

        public ulong SchemaVersion { get; set; }
    }

    public class RealmConfiguration : RealmConfigurationBase
    {
        public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

        public MigrationCallbackDelegate MigrationCallback { get; set; }
    }

    public class Migration
    {
        internal Migration(Realm realm)
        {
            NewRealm = realm;
        }

        public Realm NewRealm { get; }
    }
}
