// Stand-in for the Plugin.Settings package (not served here): the settings interface, only the members the app calls.
using System;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null);

        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
        bool AddOrUpdateValue(string key, Guid value, string fileName = null);
    }
}
