// Stand-in for Xam.Plugins.Settings: values kept as JSON in a file in the app's Personal folder, so they last between runs.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static Abstractions.ISettings Current { get; } = new FileSettings();

        private sealed class FileSettings : Abstractions.ISettings
        {
            /// <summary>
            /// The plugin on Android keeps values in SharedPreferences; here the path is worked out
            /// at each call, so a Device with a new data folder starts with no settings.
            /// </summary>
            private static string FilePath =>
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "settings.json");

            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                lock (this)
                {
                    var values = Read();
                    return values.TryGetValue(key, out var value) ? value.ToObject<T>() : defaultValue;
                }
            }

            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (this)
                {
                    var values = Read();
                    values[key] = JToken.FromObject(value);
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
                    return true;
                }
            }

            private static Dictionary<string, JToken> Read() => File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(FilePath))
                : new Dictionary<string, JToken>();
        }
    }
}
