/*
 * Asynchronous contract for reading locales and for reading, saving, deleting and checking the
 * existence of localizations and localization values. Each query is driven by a
 * LocalizationFilter.
 */
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using System;
using System.Threading.Tasks;

namespace TORVODEX.Shared.Contracts {
	public interface ILocalizationDataService {
        Task<Locale> GetLocale(LocalizationFilter filter);
        Task<Locales> GetLocales(LocalizationFilter filter);

		/// <summary>
		/// includes is optional and is null when a caller leaves it out.
		/// </summary>
		Task<Localization> GetLocalization(LocalizationFilter filter, IncludeEntitiesFilter includes = null);
		Task<Localizations> GetLocalizations(LocalizationFilter filter, IncludeEntitiesFilter includes = null);
		Task<Guid> SaveLocalization(Localization localization);
		Task<bool> DeleteLocalization(Guid localizationID);
		Task<bool> IsLocalizationFound(string translationKey);

		Task<LocalizationValue> GetLocalizationValue(LocalizationFilter filter, IncludeEntitiesFilter includes = null);
		Task<LocalizationValues> GetLocalizationValues(LocalizationFilter filter, IncludeEntitiesFilter includes = null);
		Task<Guid> SaveLocalizationValue(LocalizationValue localizationValue);
		Task<bool> DeleteLocalizationValue(Guid localizationValueID);
		/// <summary>
		/// The value check takes four keys (localization, application type, carrier and locale),
		/// whereas IsLocalizationFound takes only a translation key.
		/// </summary>
		Task<bool> IsLocalizationValueFound(Guid localizationID, ApplicationType applicationType, string carrier, Guid localeID);
    }
}
