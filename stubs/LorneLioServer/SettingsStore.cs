// Stand-in for the LorneLio web API (not available here): the settings service that SettingManager
// calls through SettingDataServiceClient (dataservice/GetSettings, GetSetting, SaveSettingValue),
// over the settings seeded from data.json and the values saved since, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;

namespace LorneLioServer
{
    public partial class Store
    {
        #region Settings
        /// <summary>
        /// The settings that match the filter, with their values for the filter's item keys (comma
        /// separated; all values when it names none) when the includes ask for values.
        /// </summary>
        public Settings GetSettings(SettingFilter filter, IncludeEntitiesFilter includes)
        {
            lock (sync)
            {
                string[] itemKeys = string.IsNullOrEmpty(filter.ItemKey) ? null : filter.ItemKey.Split(',');
                var result = new Settings();
                foreach (var setting in data.Settings.Where(s => Matches(s, filter)))
                    result.Add(Copy(setting, includes != null && includes.SettingValues ? setting.SettingValues.Where(v => itemKeys == null || itemKeys.Any(k => Same(k, v.ItemKey))) : null));
                return result;
            }
        }

        /// <summary>
        /// The first setting that matches the filter, with its one value for the filter's item key
        /// (none when it has no value for it: the caller then takes the default value).
        /// </summary>
        public Setting GetSetting(SettingFilter filter)
        {
            lock (sync)
            {
                var setting = data.Settings.FirstOrDefault(s => Matches(s, filter));
                return setting == null ? null : Copy(setting, setting.SettingValues.Where(v => Same(v.ItemKey, filter.ItemKey)));
            }
        }

        /// <summary>
        /// Sets the value of the named setting for the item key (a new value when it has none yet)
        /// and gives back the value's ID.
        /// </summary>
        public Guid? SaveSettingValue(SettingValue settingValue)
        {
            lock (sync)
            {
                var filter = new SettingFilter() { ApplicationType = settingValue.ApplicationType, EntityType = settingValue.EntityType, SettingName = settingValue.SettingName };
                var setting = data.Settings.FirstOrDefault(s => Matches(s, filter));
                if (setting == null)
                    throw new ApiRequestException("Setting '" + settingValue.SettingName + "' was not found.");

                var value = setting.SettingValues.FirstOrDefault(v => Same(v.ItemKey, settingValue.ItemKey));
                if (value == null)
                {
                    value = new SettingValue() { ID = Guid.NewGuid(), ItemKey = settingValue.ItemKey };
                    setting.SettingValues.Add(value);
                }
                value.Value = settingValue.Value;
                return value.ID;
            }
        }

        /// <summary>
        /// NotSet application or entity type, on the filter or on the setting, matches any.
        /// </summary>
        private static bool Matches(Setting setting, SettingFilter filter)
        {
            return (string.IsNullOrEmpty(filter.SettingName) || Same(setting.Name, filter.SettingName))
                && (filter.ApplicationType == ApplicationType.NotSet || setting.ApplicationType == ApplicationType.NotSet || setting.ApplicationType == filter.ApplicationType)
                && (filter.EntityType == EntityType.NotSet || setting.EntityType == EntityType.NotSet || setting.EntityType == filter.EntityType);
        }

        private static Setting Copy(Setting setting, IEnumerable<SettingValue> values)
        {
            var copy = new Setting() { ID = setting.ID, Name = setting.Name, ApplicationType = setting.ApplicationType, EntityType = setting.EntityType, DefaultValue = setting.DefaultValue };
            if (values != null)
            {
                copy.SettingValues = new SettingValues();
                copy.SettingValues.AddRange(values.Select(v => new SettingValue() { ID = v.ID, SettingID = setting.ID, SettingName = setting.Name, ApplicationType = setting.ApplicationType, EntityType = setting.EntityType, ItemKey = v.ItemKey, Value = v.Value }));
            }
            return copy;
        }
        #endregion
    }
}
