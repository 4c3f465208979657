// Stand-in for Realm (the "Realms" package), written for this project: only the members the data layer calls.
// Objects are kept per type, primary keys upsert, All<T>() answers an IQueryable snapshot, writes run at once,
// and the whole store is saved as JSON to the configuration's file so it lasts between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Realms
{
    public class Realm
    {
        private static readonly Dictionary<string, Store> _stores = new Dictionary<string, Store>();
        private readonly Store _store;

        private Realm(Store store)
        {
            _store = store;
        }

        public static Realm GetInstance(RealmConfigurationBase config)
        {
            lock (_stores)
            {
                if (!_stores.TryGetValue(config.DatabasePath, out var store))
                {
                    store = new Store(config);
                    _stores[config.DatabasePath] = store;
                    store.Open(new Realm(store));
                }
                return new Realm(store);
            }
        }

        /// <summary>
        /// This returns a copy taken at the time of the call, unlike Realm, whose results are live
        /// and show later writes.
        /// </summary>
        public IQueryable<T> All<T>() where T : RealmObject
        {
            lock (_store)
            {
                return _store.Objects(typeof(T)).Cast<T>().ToList().AsQueryable();
            }
        }

        /// <summary>
        /// No write transaction is needed here, and an object with an existing primary key replaces
        /// the old one even when update is false, where Realm throws
        /// RealmDuplicatePrimaryKeyValueException.
        /// </summary>
        public T Add<T>(T obj, bool update = false) where T : RealmObject
        {
            lock (_store)
            {
                var list = _store.Objects(obj.GetType());
                var key = PrimaryKey(obj);
                if (key != null)
                {
                    var index = list.FindIndex(o => Equals(PrimaryKey(o), key));
                    if (index >= 0)
                    {
                        list[index] = obj;
                        return obj;
                    }
                }
                list.Add(obj);
                return obj;
            }
        }

        public void Remove(RealmObject obj)
        {
            lock (_store)
            {
                _store.Objects(obj.GetType()).Remove(obj);
            }
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            lock (_store)
            {
                _store.Objects(typeof(T)).Clear();
            }
        }

        /// <summary>
        /// The action runs at once on the calling thread with this instance, whereas Realm runs it
        /// on a background thread with its own instance.
        /// </summary>
        public Task WriteAsync(Action<Realm> action)
        {
            Write(() => action(this));
            return Task.CompletedTask;
        }

        public void Write(Action action)
        {
            lock (_store)
            {
                action();
                _store.Save();
            }
        }

        private static object PrimaryKey(RealmObject obj)
        {
            var property = obj.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
            return property?.GetValue(obj);
        }

        private sealed class Store
        {
            private readonly Dictionary<Type, List<RealmObject>> _objects = new Dictionary<Type, List<RealmObject>>();
            public RealmConfigurationBase Config { get; }

            public Store(RealmConfigurationBase config)
            {
                Config = config;
            }

            public List<RealmObject> Objects(Type type)
            {
                if (!_objects.TryGetValue(type, out var list))
                {
                    list = new List<RealmObject>();
                    _objects[type] = list;
                }
                return list;
            }

            public void Open(Realm realm)
            {
                if (!File.Exists(Config.DatabasePath))
                {
                    return;
                }
                var file = JObject.Parse(File.ReadAllText(Config.DatabasePath));
                foreach (var property in ((JObject)file["objects"]).Properties())
                {
                    var type = Type.GetType(property.Name);
                    if (type == null)
                    {
                        continue;
                    }
                    foreach (var item in (JArray)property.Value)
                    {
                        Objects(type).Add((RealmObject)item.ToObject(type));
                    }
                }
                var oldVersion = (ulong)file["schemaVersion"];
                if (oldVersion > Config.SchemaVersion)
                {
                    throw new RealmMigrationNeededException($"The file has schema version {oldVersion}, newer than {Config.SchemaVersion}");
                }
                if (oldVersion < Config.SchemaVersion && Config is RealmConfiguration configuration)
                {
                    configuration.MigrationCallback?.Invoke(new Migration(realm), oldVersion);
                    Save();
                }
            }

            public void Save()
            {
                var objects = new JObject();
                foreach (var pair in _objects)
                {
                    objects[pair.Key.AssemblyQualifiedName] = new JArray(pair.Value.Select(JObject.FromObject));
                }
                var file = new JObject { ["schemaVersion"] = Config.SchemaVersion, ["objects"] = objects };
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Config.DatabasePath)));
                File.WriteAllText(Config.DatabasePath, file.ToString(Formatting.None));
            }
        }
    }

    public class RealmMigrationNeededException : Exception
    {
        public RealmMigrationNeededException(string message) : base(message) { }
    }
}
