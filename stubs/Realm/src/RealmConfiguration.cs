// Stand-in for Realm's configuration classes: the file path (in the app's Personal folder), schema version and migration callback.
using System;
using System.IO;

namespace Realms
{
    public abstract class RealmConfigurationBase
    {
        private static RealmConfigurationBase _defaultConfiguration;

        public static RealmConfigurationBase DefaultConfiguration
        {
            get => _defaultConfiguration ?? (_defaultConfiguration = new RealmConfiguration());
            set => _defaultConfiguration = value;
        }

        /// <summary>
        /// A relative file name lives in the Personal folder of the moment (the device's data folder).
        /// </summary>
        public string DatabasePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), FileName);

        protected string FileName { get; set; }

        public ulong SchemaVersion { get; set; }
    }

    public class RealmConfiguration : RealmConfigurationBase
    {
        public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

        public MigrationCallbackDelegate MigrationCallback { get; set; }

        public RealmConfiguration(string optionalPath = null)
        {
            FileName = optionalPath ?? "default.realm";
        }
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
