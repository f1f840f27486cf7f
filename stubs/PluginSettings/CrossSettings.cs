// Stand-in for the Plugin.Settings package (not served here): CrossSettings.Current hands out settings kept in a JSON file,
// so that values survive a restart of the app. The file is the one named by the environment variable BRS_SETTINGS_FILE,
// else Plugin.Settings/settings.json in the user's local application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static readonly ISettings current = new FileSettings();

        public static ISettings Current => current;
    }

    internal class FileSettings : ISettings
    {
        const string SettingsFileVariable = "BRS_SETTINGS_FILE";

        readonly object sync = new object();
        string loadedPath;
        Dictionary<string, string> values;

        static string GetPath()
        {
            var path = Environment.GetEnvironmentVariable(SettingsFileVariable);
            if (!string.IsNullOrEmpty(path))
                return path;

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Plugin.Settings", "settings.json");
        }

        Dictionary<string, string> Load()
        {
            var path = GetPath();
            if (values == null || loadedPath != path)
            {
                loadedPath = path;
                values = File.Exists(path)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                    : new Dictionary<string, string>();
            }
            return values;
        }

        string Get(string key)
        {
            lock (sync)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        bool Set(string key, string value)
        {
            lock (sync)
            {
                Load()[key] = value;
                var directory = Path.GetDirectoryName(loadedPath);
                if (!string.IsNullOrEmpty(directory))
                    Directory.CreateDirectory(directory);
                File.WriteAllText(loadedPath, JsonSerializer.Serialize(values));
                return true;
            }
        }

        /// <summary>
        /// Every overload here ignores the fileName argument, so all values go into one shared JSON
        /// file, whereas the real Plugin.Settings uses that name to keep values in a separate named
        /// store.
        /// </summary>
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            return Get(key) ?? defaultValue;
        }

        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null)
        {
            var value = Get(key);
            return value != null && bool.TryParse(value, out var result) ? result : defaultValue;
        }

        public Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null)
        {
            var value = Get(key);
            return value != null && Guid.TryParse(value, out var result) ? result : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            return Set(key, value);
        }

        public bool AddOrUpdateValue(string key, bool value, string fileName = null)
        {
            return Set(key, value.ToString());
        }

        public bool AddOrUpdateValue(string key, Guid value, string fileName = null)
        {
            return Set(key, value.ToString());
        }
    }
}
