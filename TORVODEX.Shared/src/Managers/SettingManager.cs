using Microsoft.Extensions.Configuration;
using TORVODEX.Shared.DI;
using Enums = TORVODEX.Shared.Enums;
using Filters = TORVODEX.Shared.Filters;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Managers.Clients;
using System;
using System.Configuration;
using System.Linq;

namespace TORVODEX.Shared.Managers
{
    /// <summary>
    /// Utility class used to get settings from TORVODEX.Settings database (using SettingDataServiceClientManager to access SettingDataService) or AppConfig values;
    /// By default it will use caching for getting settings;
    /// </summary>
    public sealed class SettingManager
    {
        /// <summary>
        /// Guards the shared cache list, for lookups as well as changes.
        /// </summary>
        private static readonly object cacheLock = new object();

        /// <summary>
        /// Default value is true, meaning that setting manager will work using cache for requested settings
        /// </summary>
        public static bool IsCacheEnabled { get; set; } = true;

        /// <summary>
        /// App Settings Collection from App.Config
        /// </summary>
        private static System.Collections.Specialized.NameValueCollection AppSettings => ConfigurationManager.AppSettings;

        /// <summary>
        /// DI Configuration object for .NET Core Applications
        /// </summary>
        private static IConfiguration Configuration => (IConfiguration)ServiceProviderEngine.Container?.GetService(typeof(IConfiguration));

        /// <summary>
        /// Context Properties object from any Application Type
        /// </summary>
        private static dynamic Context => ContextManager.Properties;

        /// <summary>
        /// Application Type read from Context Manager
        /// </summary>
        private static Enums.ApplicationType ApplicationType => Context.ApplicationType != null ? (Enums.ApplicationType)Context.ApplicationType : Enums.ApplicationType.NotSet;
        
        //Place holder for setting objects
        private static Settings cache = new Settings();

        /// <summary>
        /// Runs once, before the first use of SettingManager, so a value read here decides the
        /// initial caching mode for the whole process. Callers can still change IsCacheEnabled
        /// afterwards.
        /// </summary>
        static SettingManager()
        {
            //Try to get the value of isCacheEnabled setting from .NET 4.5 App.Config, otherwise from .NET Core appsettings.json
            string isCacheEnabled;

            // App.Config's appSettings takes priority. The appsettings.json key under AppConfig is
            // consulted only when the appSettings key is entirely absent, not when it is empty.
            isCacheEnabled = AppSettings["IsSettingCacheEnabled"];

            if (isCacheEnabled == null && Configuration != null)
            {
                isCacheEnabled = Configuration["AppConfig:IsSettingCacheEnabled"];
            }

            // An empty or missing value leaves caching at its default of true.
            if (!string.IsNullOrEmpty(isCacheEnabled))
            {
                // bool.Parse accepts only "true" or "false" (any case). Any other text, such as
                // "1" or "yes", throws here and surfaces as a type initializer failure on the
                // first use of SettingManager.
                IsCacheEnabled = bool.Parse(isCacheEnabled);
            }
        }

        /// <summary>
        /// Return a collection of Setting objects that match <paramref name="entityType"/> criteria and having <paramref name="itemKeys"/> specified
        /// </summary>
        /// <param name="entityType">Enum EntityType from TORVODEX.Shared.Enums namespace</param>        
        /// <param name="itemKeys">Params array of entity nullable GUIDs (Item Keys as string objects)</param>
        /// <returns>Collection of setting objects <see cref="Settings"/> </returns>
        public static Settings GetSettings(Enums.EntityType entityType = Enums.EntityType.NotSet, params string[] itemKeys)
        {
            Filters.SettingFilter filter = null;
            Settings settings = null;

            try
            {
                //Create a new filter from request params;
                filter = new Filters.SettingFilter
                {
                    EntityType = entityType,
                    ItemKey = itemKeys.JoinList(",")
                };

                // ApplicationType on the filter is set only when the context carries one, so the
                // service request is otherwise not narrowed by application.
                if (Context.ApplicationType != null)
                {
                    filter.ApplicationType = (Enums.ApplicationType)Context.ApplicationType;
                }

                // Blocks on the async service call. A failure inside it reaches the catch below
                // wrapped in an AggregateException.
                settings = SettingDataServiceClientManager.GetSettings(filter, new Filters.IncludeEntitiesFilter { SettingValues = true }).Result;

                if (IsCacheEnabled)
                {
                    // Every setting returned here is marked as holding all its item keys, so later
                    // cache lookups for an uncached item key fall back to the setting's
                    // DefaultValue instead of querying the service again.
                    SaveToCache(settings);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Enums.LoggerLevel.Error, $"Error getting a list of Settings for Entity Type: '{entityType.ToString()}' and Item Key: '{itemKeys.JoinList(",")}'", ex);
                throw ex;
            }

            return settings;
        }

        /// <summary>
        /// Return a typed value for specified setting name, entity type and an array of item keys, key-value is retrieved by querying sequentially: cache, app settings and database;
        /// </summary>
        /// <typeparam name="T">A defined .NET desired type</typeparam>
        /// <param name="settingName">Name of the setting, does not include nullable object types</param>
        /// <param name="entityType">Enum EntityType defined in TORVODEX.Shared.Enums namespace, default is set to 0 - None</param>        
        /// <param name="itemKeys">an array of item keys that combined with EntityType and SettingName one is able to retrieve a setting value</param>
        /// <returns>The setting value converted to type T</returns>
        public static T GetValue<T>(string settingName, Enums.EntityType entityType = Enums.EntityType.NotSet, params object[] itemKeys)
        {
            string itemKey;
            T value = default(T);
            SettingValue settingValue = null;

            // Item keys are flattened into one comma-separated string. That string is the exact
            // ItemKey compared, ignoring case, in the cache and sent to the service.
            itemKey = itemKeys.ToCsvString();

            //Use private method to get setting name, either from cache, app settings or Database
            settingValue = GetSettingValue(settingName, entityType, itemKey);

            // Not found means none of the three sources, cache, app config or service, produced a
            // value.
            if (settingValue == null)
            {
                Logger.Log(Enums.LoggerLevel.Error, $"Error getting <T> Setting Value for Setting Name: '{settingName}', Entity Type: '{entityType.ToString()}', Item Key: '{itemKey}'");
                throw new ArgumentException($"Setting Name: '{settingName}' for Entity Type: '{entityType.GetDescription()}' and Item Key: '{itemKey}' wasn't found");
            }
            else
            {
                //Cast setting value to the appropriate type;
                //Add check to ignore returning empty string setting values;                
                if (typeof(T) == typeof(string) || !string.IsNullOrEmpty(settingValue.Value))
                {
                    value = settingValue.Value.ToNullSafe<T>();
                }
            }

            return value;
        }

        /// <summary>
        /// Return a boolean type return for the TryGetValue pattern, existence of the setting name can be questionable among the vaiables; it don't throw exceptions when object is not found;
        /// </summary>
        /// <typeparam name="T">A defined .NET desired type</typeparam>
        /// <param name="value">Optional out parameter value, that will return a typed value for a specific setting</param>
        /// <param name="settingName">Name of the setting, does not include nullable object types</param>
        /// <param name="entityType">Enum EntityType defined in TORVODEX.Shared.Enums namespace, default is set to 0 - None</param>        
        /// <param name="itemKeys">an array of item keys that combined with EntityType and SettingName one is able to retrieve a setting value</param>
        /// <returns>A boolean value that indicates whether setting variable was found</returns>
        public static bool TryGetValue<T>(out T value, string settingName, Enums.EntityType entityType = Enums.EntityType.NotSet, params object[] itemKeys)
        {
            string itemKey;
            SettingValue settingValue = null;
            bool tryGetValueResult = false;
            
            // The out value must be assigned before the try, so every exit path leaves it at least
            // default(T).
            value = default(T);

            try
            {
                itemKey = itemKeys.ToCsvString();

                //Use private method to get setting name, either from cache, app settings or Database
                settingValue = GetSettingValue(settingName, entityType, itemKeys.ToCsvString());

                // The result is true whenever a value exists, even if it is empty and value stays
                // default(T).
                if (settingValue != null)
                {
                    tryGetValueResult = true;

                    //Cast setting value to the appropriate type;
                    //Add check to ignore returning empty string setting values;
                    if (typeof(T) == typeof(string) || !string.IsNullOrEmpty(settingValue.Value))
                    {
                        value = settingValue.Value.ToNullSafe<T>();
                    }
                }
                else
                {
                    Logger.Log(Enums.LoggerLevel.Warning, $"Setting Name: '{settingName}' for Entity Type: '{entityType.GetDescription()}' and Item Key: '{itemKey}' wasn't found");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a service error or a failed conversion, is reported only
                // as false. Nothing is logged on this path.
                tryGetValueResult = false;
            }

            return tryGetValueResult;
        }

        /// <summary>
        /// Return a typed value from a collection of settings for specified setting name and entity type
        /// </summary>
        /// <typeparam name="T">A defined .NET desired type</typeparam>
        /// <param name="settings">a collection of settings retrieved from cache / db;</param>
        /// <param name="settingName">Name of the setting, does not include nullable object types</param>
        /// <param name="entityType">Enum EntityType defined in TORVODEX.Shared.Enums namespace</param>        
        /// <returns>Return a T value (or null) cached value for settingName and entityType;</returns>
        public static T GetValue<T>(Settings settings, string settingName, Enums.EntityType entityType = Enums.EntityType.NotSet)
        {
            Setting setting = null;
            string value = string.Empty;
            T settingValue = default(T);

            // An empty collection is rejected in the same way as null.
            if (settings == null || settings.Count == 0)
            {
                throw new ArgumentNullException($"Collection of settings for Entity Type: '{entityType.GetDescription()}' wasn't specified");
            }

            // Name matches ignore case but EntityType must match exactly. Here None matches only
            // settings whose type is None, unlike the cache lookups.
            setting = settings.SingleOrNull(x => x.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase) && x.EntityType.Equals(entityType));

            if (setting == null)
            {
                throw new ArgumentException($"Setting Name: '{settingName}' for Entity Type: '{entityType.GetDescription()}' wasn't found");
            }

            // A stored value is used only when there is exactly one. Zero values, or several, fall
            // back to DefaultValue.
            if (setting.SettingValues != null && setting.SettingValues.Count == 1)
            {
                value = setting.SettingValues.First().Value;
            }
            else
            {
                value = setting.DefaultValue;
            }

            //Cast setting value to the appropriate type;
            //Add check to ignore returning empty string setting values;
            if (typeof(T) == typeof(string) || !string.IsNullOrEmpty(value))
            {
                settingValue = value.ToNullSafe<T>();
            }

            return settingValue;
        }

        /// <summary>
        /// Return a typed value from a collection of settings for specified setting name and entity type, will anyway return a boolean value; it don't throw exceptions 
        /// and return default(T) on any exception (cache empty, setting or value can't be found);
        /// </summary>
        /// <typeparam name="T">A defined .NET desired type</typeparam>
        /// <param name="value">Optional out parameter value, that will return a typed value for a specific setting</param>
        /// <param name="settings">a collection of settings retrieved from cache / db;</param>
        /// <param name="settingName">Name of the setting, does not include nullable object types</param>
        /// <param name="entityType">Enum EntityType defined in TORVODEX.Shared.Enums namespace</param>        
        /// <returns>A boolean value that indicates whether setting value was found</returns>
        public static bool TryGetValue<T>(out T value, Settings settings, string settingName, Enums.EntityType entityType = Enums.EntityType.NotSet)
        {
            bool tryGetValueResult = false;

            try
            {
                // Turns every exception from GetValue, such as a missing collection, an unknown
                // setting or a conversion failure, into false.
                value = GetValue<T>(settings, settingName, entityType);
                tryGetValueResult = true;
            }
            catch (Exception ex)
            {
                value = default(T);
                tryGetValueResult = false;
            }

            return tryGetValueResult;
        }

        /// <summary>
        /// Try to get connection string setting value from App.Config connectionStrings section and fall back to GetValue method
        /// </summary>
        /// <param name="connectionStringName">Connection String Name</param>
        /// <returns>A value from connectionStrings App.Config section or from Settings Client if value is not found</returns>
        public static string GetConnectionString(string connectionStringName)
        {
            string connectionString = string.Empty;

            try
            {
                // ConnectionStrings returns null for an unknown name, and ?. then yields null. A
                // null or empty entry both fall through to the settings lookup.
                connectionString = ConfigurationManager.ConnectionStrings[connectionStringName]?.ConnectionString;

                if (string.IsNullOrEmpty(connectionString))
                {
                    // Uses entity type None and no item keys, so only a global setting with this
                    // name can supply the connection string.
                    connectionString = GetValue<string>(connectionStringName);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Enums.LoggerLevel.Error, $"Error getting Connection String for Name: '{connectionStringName}'", ex);
                throw ex;
            }

            return connectionString;
        }

        /// <summary>
        /// Private helper method that tries to get a value of a setting from cache, app settings and settings database;
        /// </summary>
        /// <param name="settingName">Name of the setting, does not include nullable object types</param>
        /// <param name="entityType">Enum EntityType defined in TORVODEX.Shared.Enums namespace</param>        
        /// <param name="itemKey">Item key identifier</param>
        /// <returns>Null if setting value is not found</returns>
        private static SettingValue GetSettingValue(string settingName, Enums.EntityType entityType, string itemKey)
        {
            SettingValue settingValue = null;

            //Try to retrieve from cache first
            if (IsCacheEnabled)
            {
                settingValue = GetSettingValueFromCache(settingName, entityType, itemKey);
            }

            //Try to retrieve setting from app/web config
            if (settingValue == null)
            {
                settingValue = GetSettingValueFromAppConfig(settingName);
            }

            //Retrieve setting from database at this point
            if (settingValue == null)
            {
                settingValue = GetSettingValueFromDatabase(settingName, entityType, itemKey);
            }

            return settingValue;
        }

        /// <summary>
        /// A private method that tries to get a setting value from the app config by using both AppSettings and the DI configuration;
        /// </summary>
        /// <param name="settingName">A name given to a <see cref="TORVODEX.Shared.DTOs.Setting"/> object</param>
        /// <returns>Null object reference if setting value isn't found, otherwise an instance of <see cref="TORVODEX.Shared.DTOs.SettingValue"/> object</returns>
        private static SettingValue GetSettingValueFromAppConfig(string settingName)
        {
            string value = string.Empty;
            SettingValue settingValue = null;
            Setting setting = null;

            value = AppSettings[settingName];

            // As in the static constructor, IConfiguration is only consulted when appSettings has
            // no such key at all.
            if (value == null && Configuration != null)
            {
                value = Configuration[settingName];
            }

            if (value != null)
            {
                //Add setting object's default value if one has been found in the AppSettings collection
                if (IsCacheEnabled)
                {
                    setting = new Setting { Name = settingName, DefaultValue = value };
                    // App config settings carry no per-item values. The flag makes every future
                    // cache lookup for this name return this value as the default.
                    SetAllItemKeysFlag(setting);
                    SaveToCache(setting);
                }

                // The returned value carries no entity type or item key, only the name and the raw
                // text.
                settingValue = new SettingValue { SettingName = settingName, Value = value };
            }

            return settingValue;
        }

        /// <summary>
        /// A private method that makes a call to SettingDataService to attempt retrieving a setting value object
        /// </summary>
        /// <param name="settingName">A name given to a <see cref="TORVODEX.Shared.DTOs.Setting"/> object</param>
        /// <param name="entityType">Entity Type of a setting object <seealso cref="TORVODEX.Shared.Enums.EntityType"/></param>
        /// <param name="itemKey">An item key on which setting value depends on</param>
        /// <returns>Null if setting is not found</returns>
        private static SettingValue GetSettingValueFromDatabase(string settingName, Enums.EntityType entityType, string itemKey)
        {
            Setting setting = null;
            SettingValue settingValue = null;

            //Get setting DTO from SettingDataService
            setting = SettingDataServiceClientManager.GetSetting(new Filters.SettingFilter
            {
                ApplicationType = ApplicationType,
                EntityType = entityType,
                SettingName = settingName,
                ItemKey = itemKey
            }).Result;

            //Save setting DTO into collection and return the first (or default value if setting value object is not found) setting value
            if (setting != null)
            {
                // A single request must resolve to at most one value. Several values for one
                // filter are treated as an error rather than picking one.
                if (setting.SettingValues != null && setting.SettingValues.Count > 1)
                {
                    Logger.Log(Enums.LoggerLevel.Error, $"Retrieved multiple setting values for GetSettingValueFromDatabase (Application Type: '{ApplicationType.ToString()}', Entity Type: '{entityType.ToString()}', Setting Name: '{settingName}', Item Key: '{itemKey}'");
                    throw new ArgumentOutOfRangeException();
                }

                // The cached copy is stamped with the caller's application type when the context
                // has one.
                if (Context.ApplicationType != null)
                {
                    setting.ApplicationType = (Enums.ApplicationType)Context.ApplicationType;
                }

                // When the service has only the setting and no value for this item key, a value is
                // built from DefaultValue under the requested item key. This lets the cache answer
                // the same request next time without calling the service.
                if (setting.SettingValues == null || setting.SettingValues.Count == 0)
                {
                    setting.SettingValues = new SettingValues
                    {
                        new SettingValue
                        {
                            ApplicationType = setting.ApplicationType,
                            EntityType = setting.EntityType,
                            SettingID = setting.ID,
                            SettingName = setting.Name,
                            ItemKey = itemKey,
                            Value = setting.DefaultValue
                        }
                    };
                }

                // Safe to take the first value here, because the collection now holds exactly one.
                settingValue = setting.SettingValues.First();

                // Values fetched this way are not flagged as holding all item keys. Only this item
                // key becomes answerable from the cache.
                if (IsCacheEnabled)
                {
                    SaveToCache(setting);
                }
            }
            else
            {
                Logger.Log(Enums.LoggerLevel.Error, $"Setting Value for Application Type: '{ApplicationType.ToString()}', Entity Type: '{entityType.ToString()}', Setting Name: '{settingName}', Item Key: '{itemKey}' wasn't found");
            }

            return settingValue;
        }

        /// <summary>
        /// Set <paramref name="value"/> of a specific Setting (<paramref name="settingName"/>) and for that <paramref name="entityType"/> and <paramref name="itemKeys"/>; 
        /// After the value was set, refresh a value in cache; or insert it into cache;
        /// </summary>
        /// <param name="settingName">Name of a setting (for example setting01) unique for all applications</param>
        /// <param name="entityType">What entity type a setting is used (for example Settings.SalesCase)</param>
        /// <param name="value">Setting value to be set to</param>
        /// <param name="itemKeys">Item Keys that indicate a setting value</param>
        public static Guid SetValue(string settingName, Enums.EntityType entityType, string value, params string[] itemKeys)
        {
            SettingValue settingValue = null;
            Guid id = Guid.Empty;

            settingValue = new SettingValue
            {
                SettingName = settingName,
                EntityType = entityType,
                Value = value,
                ItemKey = itemKeys.JoinList(",")
            };

            if (Context.ApplicationType != null)
            {
                settingValue.ApplicationType = (Enums.ApplicationType)Context.ApplicationType;
            }

            // Blocks until the service saves the value and returns its id. The cache is updated
            // only after a successful save.
            id = SettingDataServiceClientManager.SaveSettingValue(settingValue).Result;

            if (IsCacheEnabled)
            {
                // Drops the cached entry holding this item key, or holding all item keys, and
                // reloads it, so the next read sees the saved value.
                RefreshCachedSettingValue(settingName, entityType, itemKeys);
            }

            return id;
        }

        /// <summary>
        /// Set collection of settings values, use SetValue() method for each of setting values
        /// </summary>
        /// <param name="settings">Collection that holds values to be set</param>
        public static void SetValues(Settings settings)
        {
            foreach (var setting in settings)
            {
                if (setting.SettingValues != null && setting.SettingValues.Count > 0)
                {
                    foreach (var sv in setting.SettingValues)
                    {
                        // Splitting on commas reverses the join used by SetValue, so a stored
                        // "a,b" is saved again under the same joined key.
                        SetValue(setting.Name, setting.EntityType, sv.Value, sv.ItemKey.Split(','));
                    }
                }
            }
        }

        /// <summary>
        /// Private method for the SettingManager that is used for retrieving a setting from cache by using <paramref name="settingName"/>, <paramref name="entityType"/> and <paramref name="itemKey"/>
        /// </summary>
        /// <param name="settingName">Setting Name</param>
        /// <param name="entityType">Entity Type</param>
        /// <param name="itemKey">Item Key</param>
        /// <returns>Null if setting (or setting value) is not found</returns>
        private static SettingValue GetSettingValueFromCache(string settingName, Enums.EntityType entityType, string itemKey)
        {
            Setting setting = null;
            SettingValue settingValue = null;

            // Checked again here as well as by the caller, so this method never reads the cache
            // while caching is off.
            if (!IsCacheEnabled)
            {
                return null;
            }

            lock (cacheLock)
            {
                //Get setting Object based on input parameters
                setting = cache.SingleOrNull(s =>
                    s.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase) &&
                    (entityType == Enums.EntityType.NotSet || s.EntityType == Enums.EntityType.NotSet || s.EntityType.Equals(entityType)) &&
                    (string.IsNullOrEmpty(itemKey) || (s.SettingValues != null && s.SettingValues.SingleOrNull(sv => sv.ItemKey.Equals(itemKey, StringComparison.OrdinalIgnoreCase)) != null))
                );

                // SingleOrNull is used, so more than one matching cached setting, for example the same
                // name under several entity types with a None request, makes the lookup fail rather
                // than pick one.
                if (setting == null)
                {
                    //If a setting wasn't found try to find a setting for which all item keys have been fetched from the database
                    setting = cache.SingleOrNull(s => s.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase) &&
                                (entityType == Enums.EntityType.NotSet || s.EntityType == Enums.EntityType.NotSet || s.EntityType.Equals(entityType)) &&
                                HasAllItemKeysFlag(s)
                    );
                }

                if (setting != null)
                {
                    //Get setting setting value by using itemKey input parameter
                    if (setting.SettingValues != null)
                    {
                        settingValue = setting.SettingValues.SingleOrNull(sv => sv.ItemKey.Equals(itemKey, StringComparison.OrdinalIgnoreCase));
                    }

                    // When the flag is set and no value is stored for the item key, the missing value
                    // means "use DefaultValue". It does not mean "unknown", so the service is not
                    // called. The built value is not added to the cache.
                    if (settingValue == null && HasAllItemKeysFlag(setting)) //Means that setting value isn't present in the cache and all item keys have been fetched from the database
                    {
                        settingValue = new SettingValue
                        {
                            ApplicationType = setting.ApplicationType,
                            EntityType = setting.EntityType,
                            SettingID = setting.ID,
                            SettingName = setting.Name,
                            ItemKey = itemKey,
                            Value = setting.DefaultValue
                        };
                    }
                }
            }

            return settingValue;
        }

        /// <summary>
        /// Save using SaveToCache(Setting setting) method each setting object from the passed <paramref name="settings"/> collection
        /// </summary>
        /// <param name="settings">A Settings collection that need to be placed in the SettingManager's cache list</param>
        private static void SaveToCache(Settings settings)
        {
            if (!IsCacheEnabled)
            {
                return;
            }

            if (settings != null && settings.Count > 0)
            {
                settings.ForEach(s =>
                {
                    // Each setting in a bulk load is flagged before saving, because a bulk load is
                    // taken to contain every item key of the setting.
                    SetAllItemKeysFlag(s);
                    SaveToCache(s);
                });
            }
        }

        /// <summary>
        /// Actual method that saves passed setting object to cache and ensures that same setting object is not inserted twice
        /// </summary>
        /// <param name="setting">A setting object to be saved in the cache</param>
        private static void SaveToCache(Setting setting)
        {
            Setting cacheSetting = null;

            if (!IsCacheEnabled || setting == null)
            {
                return;
            }

            lock (cacheLock)
            {
                try
                {
                    //Try to fetch a setting from cache with passed setting Name and EntityType (so that we don't get complete setting collection but single setting DTO);
                    cacheSetting = cache.SingleOrNull(s => s != null && s.Name.Equals(setting.Name, StringComparison.OrdinalIgnoreCase) && (setting.EntityType == Enums.EntityType.NotSet || s.EntityType == Enums.EntityType.NotSet || s.EntityType.Equals(setting.EntityType)));
                }
                catch (Exception ex)
                {
                    Logger.Log(Enums.LoggerLevel.Error, $"Error retrieving a setting with Name: '{setting.Name}', Entity Type: '{setting.EntityType.ToString()}' from cache", ex);
                }

                // A new entry is stored by reference, so later changes to this object are visible
                // in the cache.
                if (cacheSetting == null)
                {
                    //Setting with passed parameters wasn't found in the cache so insert it;
                    cache.Add(setting);
                }
                else
                {
                    // Merging happens only when the cached setting already holds values. Otherwise
                    // the existing entry is kept unchanged and the incoming values are not added.
                    if (cacheSetting.SettingValues != null && cacheSetting.SettingValues.Count > 0)
                    {
                        //Remove setting values that are being replaced
                        cacheSetting.SettingValues.RemoveAll(cacheSV => setting.SettingValues.Any(dbSV => cacheSV.ItemKey.Equals(dbSV.ItemKey, StringComparison.OrdinalIgnoreCase)));

                        //Add new setting values from setting values collection
                        setting.SettingValues.ForEach(sv => cacheSetting.SettingValues.Add(sv));
                    }
                }
            }
        }

        /// <summary>
        /// Refresh/reload a setting object from the cache based on passed parameters
        /// </summary>
        /// <param name="settingName">Setting Name</param>
        /// <param name="entityType">Entity Type</param>
        /// <param name="itemKeys">Item Keys</param>
        public static void RefreshCachedSettingValue(string settingName, Enums.EntityType entityType, params string[] itemKeys)
        {
            // Uses the same comma joining as GetValue, so the key here matches the ItemKey stored
            // by earlier reads.
            string itemKey = itemKeys.ToCsvString();

            //Retrieve the setting to force cache to be updated from DB
            if (IsCacheEnabled)
            {
                lock (cacheLock)
                {
                    //Remove object from cache list: the one holding this item key, or one flagged as holding all item keys, which would answer with its DefaultValue
                    cache.RemoveAll(s => s.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase) &&
                        (entityType == Enums.EntityType.NotSet || s.EntityType == Enums.EntityType.NotSet || s.EntityType.Equals(entityType)) &&
                        (HasAllItemKeysFlag(s) || (s.SettingValues != null && s.SettingValues.SingleOrNull(sv => sv.ItemKey.Equals(itemKey, StringComparison.OrdinalIgnoreCase)) != null))
                    );
                }

                // Reloads through the normal chain. Because of the removal, the cache misses and
                // app config or the service supplies the value again.
                GetSettingValue(settingName, entityType, itemKey);
            }
        }

        /// <summary>
        /// Remove a setting object from the cache
        /// </summary>
        /// <param name="settingName">Remove a setting from cache based only on setting name and (optionally) entity type</param>
        /// <param name="entityType">Optional parameter that has 0 (None) value by default</param>
        public static void RemoveFromCache(string settingName, Enums.EntityType entityType = Enums.EntityType.NotSet)
        {
            if (IsCacheEnabled)
            {
                lock (cacheLock)
                {
                    //Remove object from cache list
                    cache.RemoveAll(s => s.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase) &&
                        (entityType == Enums.EntityType.NotSet || s.EntityType == Enums.EntityType.NotSet || s.EntityType.Equals(entityType))
                    );
                }
            }
        }

        /// <summary>
        /// Clear the cache list of settings
        /// </summary>
        /// <returns>A boolean result indicating the result of the operation</returns>
        public static bool ClearCache(bool loadAfterClear = true)
        {
            bool clearCacheResult = false;

            try
            {
                if (IsCacheEnabled)
                {
                    lock (cacheLock)
                    {
                        // After Clear the cache is empty until the reload below, or later reads,
                        // refill it.
                        cache.Clear();
                    }

                    if (loadAfterClear)
                    {
                        // Reloads every setting of every entity type in one service call and flags
                        // each as holding all item keys. If this throws, the cache stays empty and
                        // the method returns false.
                        GetSettings(Enums.EntityType.NotSet);
                    }
                }

                // Also true when caching is disabled and nothing was cleared.
                clearCacheResult = true;
            }
            catch (Exception ex)
            {
                Logger.Log(Enums.LoggerLevel.Error, $"Error clearing the setting cache", ex);
            }

            return clearCacheResult;
        }

        /// <summary>
        /// A utility private  method used to indicate on fetched setting object that all setting values for a particular setting were retrieved from the database.
        /// This method is help when I wish to retrieve a setting value from the cache filtering setting values by it's corresponding itemKey;
        /// </summary>
        /// <param name="setting">An object of type <see cref="Setting"/></param>
        /// <returns>The value of 'HasAllItemKeys' returns true if it was explicitly set to true; in all other cases the return is false</returns>
        private static bool HasAllItemKeysFlag(Setting setting)
        {
            // CustomData is dynamic. The flag counts only when it was set to true, and a missing
            // or null flag reads as false.
            return setting != null && setting.CustomData.HasAllItemKeys != null && (bool)setting.CustomData.HasAllItemKeys;
        }

        /// <summary>
        /// A utility method tha indicates (on fetched setting object that all setting values for a particular setting were retrieved from the database); this method is help when I wish to retrieve a setting value from the cache filtering setting values by it's corresponding itemKey;
        /// </summary>
        /// <param name="setting">An object of type <see cref="Setting "/></param>
        private static void SetAllItemKeysFlag(Setting setting)
        {
            if (setting != null)
            {
                // Setting the flag on the object changes the cached copy too whenever this object
                // is the one stored in the cache.
                setting.CustomData.HasAllItemKeys = true;
            }
        }
    }
}
