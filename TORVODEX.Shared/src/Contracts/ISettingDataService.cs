/*
 * Declares an asynchronous contract for reading, saving, deleting and checking settings and their
 * values; lookups take a SettingFilter, saves return a Guid and deletes take one.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Filters;
using TORVODEX.Shared.Enums;

namespace TORVODEX.Shared.Contracts
{
    public interface ISettingDataService
    {
        Task<Setting> GetSetting(SettingFilter filter);
        Task<Settings> GetSettings(SettingFilter filter, IncludeEntitiesFilter includes = null);
        Task<Guid> SaveSetting(Setting setting);
        Task<bool> DeleteSetting(Guid settingID);
        /// <summary>
        /// A setting is checked by application type, entity type and name together.
        /// </summary>
        Task<bool> IsSettingFound(ApplicationType applicationType, EntityType entityType, string settingName);
        Task<SettingValue> GetSettingValue(SettingFilter filter);
        Task<SettingValues> GetSettingValues(SettingFilter filter);
        Task<Guid> SaveSettingValue(SettingValue settingValue);
        Task<bool> DeleteSettingValue(Guid settingValueID);
        /// <summary>
        /// A value is checked by its setting's ID plus an item ID string.
        /// </summary>
        Task<bool> IsSettingValueFound(Guid settingID, string itemID);
    }
}
