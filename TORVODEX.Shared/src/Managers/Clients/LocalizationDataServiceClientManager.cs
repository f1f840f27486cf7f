/*
 * Exposes the localization data service as static async methods. The static constructor resolves
 * one ILocalizationDataService from the DI container. Every method then forwards its arguments to
 * that instance and returns its result unchanged. Locales, localizations and localization values
 * are read by filter, saved to get back a Guid, and deleted or checked for existence by ID or key.
 * Exceptions from the service are rethrown without logging or wrapping.
 */
using TORVODEX.Shared.Contracts;
using System;
using TORVODEX.Shared.DI;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using System.Threading.Tasks;
using TORVODEX.Shared.DTOs;
using Microsoft.Extensions.DependencyInjection;

namespace TORVODEX.Shared.Managers.Clients
{
    public class LocalizationDataServiceClientManager
    {
        #region Properties

        /// <summary>
        /// Resolved once and kept for the life of the process; every method below calls through it.
        /// </summary>
        private static ILocalizationDataService _provider;
        protected static dynamic Context => ContextManager.Current.Dynamic;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Runs once, before the first static member is used, so the provider is set before any
        /// call. If it throws, every later use of the class fails with a
        /// TypeInitializationException.
        /// </summary>
        static LocalizationDataServiceClientManager()
        {
            Initialize();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Public, so it can be called again to re-resolve the provider. The scope is disposed
        /// right after resolution, while the resolved instance is kept. GetService returns null
        /// when the service is not registered, and each method would then throw a
        /// NullReferenceException.
        /// </summary>
        public static void Initialize()
        {
            using (var scope = ServiceProviderEngine.Container.GetRequiredService<IServiceScopeFactory>().CreateScope())
            {
                _provider = scope.ServiceProvider.GetService<ILocalizationDataService>();
            }
        }
        /// <summary>
        /// Returns whatever the provider yields for the filter. The null initializer is overwritten
        /// on success and is never returned on failure, because the catch rethrows.
        /// </summary>
        public static async Task<Locale> GetLocale(LocalizationFilter filter)
        {
            Locale locale = null;

            try
            {
                locale = await _provider.GetLocale(filter);
            }
            catch (Exception ex)
            {
                // `throw ex` rethrows the same exception object, but its stack trace restarts at
                // this line. The same catch appears in every method below.
                throw ex;
            }

            return locale;
        }
        public static async Task<Locales> GetLocales(LocalizationFilter filter)
        {
            Locales locales = null;

            try
            {
                locales = await _provider.GetLocales(filter);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return locales;
        }

        /// <summary>
        /// includes defaults to null and is handed to the provider unchanged.
        /// </summary>
        public static async Task<Localization> GetLocalization(LocalizationFilter filter, IncludeEntitiesFilter includes = null)
        {
            Localization localization = null;

            try
            {
                localization = await _provider.GetLocalization(filter, includes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return localization;
        }
        public static async Task<Localizations> GetLocalizations(LocalizationFilter filter, IncludeEntitiesFilter includes = null)
        {
            Localizations localizations = null;

            try
            {
                localizations = await _provider.GetLocalizations(filter, includes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return localizations;
        }
        public static async Task<Guid> SaveLocalization(Localization localization)
        {
            // Left unassigned because the catch always throws, so the return is only reached after
            // the await has assigned it.
            Guid result;

            try
            {
                result = await _provider.SaveLocalization(localization);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        public static async Task<bool> DeleteLocalization(Guid localizationID)
        {
            bool status = false;

            try
            {
                // The status is whatever the provider reports for this ID.
                status = await _provider.DeleteLocalization(localizationID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return status;
        }
        /// <summary>
        /// Looks up by translation key alone, unlike IsLocalizationValueFound, which needs four
        /// values.
        /// </summary>
        public static async Task<bool> IsLocalizationFound(string translationKey)
        {
            bool found = false;

            try
            {
                found = await _provider.IsLocalizationFound(translationKey);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }
        /// <summary>
        /// Same pass-through as GetLocalization, but for a single value; includes again defaults to
        /// null.
        /// </summary>
        public static async Task<LocalizationValue> GetLocalizationValue(LocalizationFilter filter, IncludeEntitiesFilter includes = null)
        {
            LocalizationValue localizationValue = null;

            try
            {
                localizationValue = await _provider.GetLocalizationValue(filter, includes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return localizationValue;
        }
        public static async Task<LocalizationValues> GetLocalizationValues(LocalizationFilter filter, IncludeEntitiesFilter includes = null)
        {
            LocalizationValues localizationValues = null;

            try
            {
                localizationValues = await _provider.GetLocalizationValues(filter, includes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return localizationValues;
        }
        public static async Task<Guid> SaveLocalizationValue(LocalizationValue localizationValue)
        {
            // As in SaveLocalization, definite assignment holds because the catch never falls
            // through.
            Guid result;

            try
            {
                result = await _provider.SaveLocalizationValue(localizationValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        public static async Task<bool> DeleteLocalizationValue(Guid localizationValueID)
        {
            bool status = false;

            try
            {
                status = await _provider.DeleteLocalizationValue(localizationValueID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return status;
        }
        /// <summary>
        /// The localization ID, application type, carrier and locale ID are forwarded in that
        /// order.
        /// </summary>
        public static async Task<bool> IsLocalizationValueFound(Guid localizationID, ApplicationType applicationType, string carrier, Guid localeID)
        {
            bool status = false;

            try
            {
                status = await _provider.IsLocalizationValueFound(localizationID, applicationType, carrier, localeID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return status;
        }

        #endregion Methods
    }
}
