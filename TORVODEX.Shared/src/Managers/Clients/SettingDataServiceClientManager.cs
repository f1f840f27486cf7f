/*
 * Exposes the setting data service as static async methods. The static constructor resolves one
 * ISettingDataService from the DI container, and each method forwards its arguments to it and
 * returns the result unchanged. Settings and setting values can be read by filter, saved to get
 * back a Guid, deleted by ID, or checked for existence. Exceptions from the service are rethrown
 * as they are.
 */
using TORVODEX.Shared.Contracts;
using System;
using System.Collections.Concurrent;
using TORVODEX.Shared.DI;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using System.Threading.Tasks;
using TORVODEX.Shared.DTOs;
using Microsoft.Extensions.DependencyInjection;

namespace TORVODEX.Shared.Managers.Clients
{
    public class SettingDataServiceClientManager
    {
        #region Properties

        /// <summary>
        /// Resolved once by Initialize and shared by every method and every caller in the process.
        /// </summary>
        private static ISettingDataService _provider;
        protected static dynamic Context => ContextManager.Current.Dynamic;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Runs before the first static member is used. A failure here makes every later use of the
        /// class throw a TypeInitializationException.
        /// </summary>
        static SettingDataServiceClientManager()
        {
            Initialize();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// The scope is disposed right after resolution, while the resolved instance is kept. If
        /// ISettingDataService is not registered, GetService returns null and each method would
        /// throw a NullReferenceException.
        /// </summary>
        public static void Initialize()
        {
            using (var scope = ServiceProviderEngine.Container.GetRequiredService<IServiceScopeFactory>().CreateScope())
            {
                _provider = scope.ServiceProvider.GetService<ISettingDataService>();
            }
        }
        public static async Task<Setting> GetSetting(SettingFilter filter)
        {
            Setting setting = null;

            try
            {
                setting = await _provider.GetSetting(filter);
            }
            catch (Exception ex)
            {
                // `throw ex` rethrows the same exception, but its stack trace restarts here. Every
                // method below uses this same catch.
                throw ex;
            }

            return setting;
        }

        /// <summary>
        /// Unlike GetSetting, this accepts an includes filter, which defaults to null and is passed
        /// through unchanged.
        /// </summary>
        public static async Task<Settings> GetSettings(SettingFilter filter, IncludeEntitiesFilter includes = null)
        {
            Settings settings = null;

            try
            {
                settings = await _provider.GetSettings(filter, includes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return settings;
        }
        public static async Task<Guid> SaveSetting(Setting setting)
        {
            // Never assigned on the failure path, because the catch always throws; the return runs
            // only after the await succeeds.
            Guid result;

            try
            {
                result = await _provider.SaveSetting(setting);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        public static async Task<bool> DeleteSetting(Guid settingID)
        {
            bool status = false;

            try
            {
                status = await _provider.DeleteSetting(settingID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return status;
        }
        /// <summary>
        /// A setting is identified here by application type, entity type and name together.
        /// </summary>
        public static async Task<bool> IsSettingFound(ApplicationType applicationType, EntityType entityType, string settingName)
        {
            bool found = false;

            try
            {
                found = await _provider.IsSettingFound(applicationType, entityType, settingName);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }
        /// <summary>
        /// Takes no includes filter, unlike GetSettings.
        /// </summary>
        public static async Task<SettingValue> GetSettingValue(SettingFilter filter)
        {
            SettingValue settingValue = null;

            try
            {
                settingValue = await _provider.GetSettingValue(filter);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return settingValue;
        }
        public static async Task<SettingValues> GetSettingValues(SettingFilter filter)
        {
            SettingValues settingValues = null;

            try
            {
                settingValues = await _provider.GetSettingValues(filter);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return settingValues;
        }
        public static async Task<Guid> SaveSettingValue(SettingValue settingValue)
        {
            Guid result;

            try
            {
                result = await _provider.SaveSettingValue(settingValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// The status is whatever the provider reports for this ID.
        /// </summary>
        public static async Task<bool> DeleteSettingValue(Guid settingValueID)
        {
            bool status = false;

            try
            {
                status = await _provider.DeleteSettingValue(settingValueID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return status;
        }
        /// <summary>
        /// A value is identified by its setting ID plus an item ID given as a string.
        /// </summary>
        public static async Task<bool> IsSettingValueFound(Guid settingID, string itemID)
        {
            bool found = false;

            try
            {
                found = await _provider.IsSettingValueFound(settingID, itemID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        #endregion Methods
    }
}
