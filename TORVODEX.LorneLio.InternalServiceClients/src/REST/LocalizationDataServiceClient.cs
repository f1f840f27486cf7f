/*
 * Implements ILocalizationDataService over REST, turning each interface call into a request to a
 * dataservice route and returning the deserialized reply. Locale queries post the filter directly.
 * Localization and value queries wrap it in an ApiMessageRequest whose SharedIncludes carries the
 * optional include settings. Saves post the entity and unwrap a nullable Guid reply. Every request
 * in this class passes true as the helper's trailing argument, which the static clients in this
 * namespace leave out.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    /// <summary>
    /// Unlike the static clients, these are instance methods, so an instance of this class can be
    /// handed to code that depends on ILocalizationDataService.
    /// </summary>
    public class LocalizationDataServiceClient : BaseClient, ILocalizationDataService
    {
        public async Task<Locale> GetLocale(LocalizationFilter filter)
        {
            // The filter itself is the body here, while GetLocalization below wraps its filter in
            // an ApiMessageRequest.
            var result = await PostDataAsync<Locale>("dataservice/GetLocale/", filter, true);

            return result;
        }

        public async Task<Locales> GetLocales(LocalizationFilter filter)
        {
            var result = await PostDataAsync<Locales>("dataservice/GetLocales/", filter, true);

            return result;
        }

        public async Task<Localization> GetLocalization(LocalizationFilter localizationFilter, IncludeEntitiesFilter includes = null)
        {
            string uri = "dataservice/GetLocalization/";

            // The include settings go into SharedIncludes, not the Includes member that
            // FlightClient fills.
            var result = await PostDataAsync<Localization>(uri, new ApiMessageRequest<LocalizationFilter>() { Filter = localizationFilter, SharedIncludes = includes }, true);

            return result;
        }

        public async Task<Localizations> GetLocalizations(LocalizationFilter localizationFilter, IncludeEntitiesFilter includes = null)
        {
            string uri = "dataservice/GetLocalizations/";

            var result = await PostDataAsync<Localizations>(uri, new ApiMessageRequest<LocalizationFilter>() { Filter = localizationFilter, SharedIncludes = includes }, true);

            return result;
        }

        public async Task<Localizations> GetLocalizations(ApplicationType applicationType, string carrierCode, string culture)
        {
            // A convenience overload that builds the filter from application type, carrier and
            // culture, forces LocalizationValues into the includes, and delegates to the filter
            // overload above, so the work is still one request.
            var result = await GetLocalizations(new LocalizationFilter() { ApplicationType = applicationType, Carrier = carrierCode, Culture = culture }, new IncludeEntitiesFilter() { LocalizationValues = true });

            return result;
        }

        public async Task<Guid> SaveLocalization(Localization localization)
        {
            Guid? result = null;

            result = await PostDataAsync<Guid?>("dataservice/SaveLocalization/", localization, true);

            // If the reply deserializes to null, .Value throws InvalidOperationException, so the
            // caller gets an exception rather than Guid.Empty.
            return result.Value;
        }

        public async Task<bool> DeleteLocalization(Guid localizationID)
        {
            bool isSuccess = await DeleteDataAsync<bool>($"dataservice/DeleteLocalization?localizationID={localizationID}", true);

            return isSuccess;
        }

        public async Task<bool> IsLocalizationFound(string translationKey)
        {
            // The translation key is concatenated into the query as given, so a null key is sent
            // as an empty value.
            bool result = await GetDataAsync<bool>("dataservice/IsLocalizationFound?translationKey=" + translationKey, true);

            return result;
        }

        public async Task<LocalizationValue> GetLocalizationValue(LocalizationFilter localizationFilter, IncludeEntitiesFilter includes = null)
        {
            string uri = "dataservice/GetLocalizationValue/";

            var result = await PostDataAsync<LocalizationValue>(uri, new ApiMessageRequest<LocalizationFilter>() { Filter = localizationFilter, SharedIncludes = includes }, true);

            return result;
        }

        public async Task<LocalizationValues> GetLocalizationValues(LocalizationFilter localizationFilter, IncludeEntitiesFilter includes = null)
        {
            string uri = "dataservice/GetLocalizationValues/";

            var result = await PostDataAsync<LocalizationValues>(uri, new ApiMessageRequest<LocalizationFilter>() { Filter = localizationFilter, SharedIncludes = includes }, true);

            return result;
        }

        public async Task<Guid> SaveLocalizationValue(LocalizationValue localizationValue)
        {
            Guid? result = null;

            result = await PostDataAsync<Guid?>("dataservice/SaveLocalizationValue/", localizationValue, true);

            // As in SaveLocalization, a null reply makes .Value throw instead of returning a Guid.
            return result.Value;
        }

        public async Task<bool> DeleteLocalizationValue(Guid localizationValueID)
        {
            bool isSuccess = await DeleteDataAsync<bool>($"dataservice/deletelocalizationvalue?localizationValueID={localizationValueID}", true);

            return isSuccess;
        }

        public async Task<bool> IsLocalizationValueFound(Guid localizationID, ApplicationType applicationType, string carrier, Guid localeID)
        {
            // applicationType interpolates as its enum name, and carrier is placed as given,
            // between the localization and locale IDs.
            bool result = await GetDataAsync<bool>($"dataservice/islocalizationvaluefound?localizationID={localizationID}&applicationType={applicationType}&carrier={carrier}&localeID={localeID}", true);

            return result;
        }
    }
}
