/*
 * Translates text keys into culture-specific strings for the current carrier, fetching a culture's
 * translations from the localization data service on first use and keeping them in a static cache
 * shared by all callers. Each public lookup first calls LoadLocalizations, then reads the cache
 * under one lock, keyed by culture and by the carrier code from ContextManager.Properties.
 * Localize overloads without a culture fall back to the context culture or "en-us". ClearCache
 * empties the cache, so the next lookup fetches again.
 */
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using TORVODEX.Shared.Managers.Clients;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TORVODEX.Shared.Managers
{
    public class LocalizationManager
    {
        private static dynamic Context => ContextManager.Properties;

        private static readonly object lockForLocalizations = new object();
        /// <summary>
        /// Maps "{culture}-{carrier}" keys, for example "en-us-C1" for culture en-us and carrier
        /// C1, to dictionaries from lowercased translation key to translated text; every access is
        /// guarded by lockForLocalizations.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> cache = new Dictionary<string, Dictionary<string, string>>();

        public static async Task<bool> ContainsCulture(string culture)
        {
            var result = false;
            if(!string.IsNullOrEmpty(culture))
            {
                await LoadLocalizations(culture);
                var key = string.Format("{0}-{1}", culture, Context.CarrierCode);
                lock (lockForLocalizations)
                {
                    // True only if loading cached a dictionary for this culture and carrier; a
                    // failed or empty fetch leaves it false.
                    result = cache.ContainsKey(key);
                }
            }

            return result;
        }

        public static async Task<string> Localize(string text)
        {
            string culture = !string.IsNullOrEmpty(Context.Culture) ? Context.Culture : "en-us";
            return await Localize(text, null, culture);
        }


        public async static Task<string> Localize(string text, string defaultText = null)
        {
            string culture = !string.IsNullOrEmpty(Context.Culture) ? Context.Culture : "en-us";
            return await Localize(text, defaultText, culture);
        }

        public async static Task<string> Localize(string text, string defaultText = null, string culture = null )
        {
            // Unmatched or empty input comes back as given, in its original case, because only the
            // lookup copy is lowercased.
            var result = text;
            if(!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(culture))
            {
                await LoadLocalizations(culture);
                text = text.ToLower();
                var key = string.Format("{0}-{1}", culture, Context.CarrierCode);

                lock (lockForLocalizations)
                {
                    if (cache != null && cache.ContainsKey(key) && cache[key].ContainsKey(text) )
                    {
                        result = cache[key][text];
                        var cacheResult = result.ToLower();
                        // A cached value equal to the key, ignoring case, counts as untranslated:
                        // for text "Save" with cached "save", defaultText is returned instead when
                        // supplied.
                        if(text.Equals(cacheResult) && defaultText != null)
                        {
                            result = defaultText;
                        }
                    }
                }
            }

            return result;
        }

        public async static Task<string> Localize(string text, string defaultText = null, string culture = null, byte applicationType = 0)
        {
            return await Localize(text, defaultText, culture);
        }

        public static bool ClearCache()
        {
            var result = false;
            lock (lockForLocalizations)
            {
                cache.Clear();
                result = true;
            }

            return result;
        }

        private async static Task LoadLocalizations(string culture)
        {

            try
            {
                var carrier = Context.CarrierCode;
                var applicationType = Context.ApplicationType;
                var key = string.Format("{0}-{1}", culture, carrier);
                bool result;
                // The lock covers only the cache check, not the service call, so a slow fetch does
                // not block other readers.
                lock (lockForLocalizations)
                {
                    result = cache.ContainsKey(key);
                }
                // Without an application type in context nothing is fetched, and Localize returns
                // its input unchanged.
                if (!result && applicationType != null)
                {
                    var filter = new LocalizationFilter();
                    filter.ApplicationType = (ApplicationType)applicationType;
                    filter.Carrier = carrier;
                    filter.Culture = culture;
                    Localizations locs = await LocalizationDataServiceClientManager.GetLocalizations(filter, new IncludeEntitiesFilter()
                    {
                        LocalizationValues = true,
                        Locales = true
                    });

                    if (locs.Count > 0)
                    {
                        lock (lockForLocalizations)
                        {
                            // Rechecked because another caller may have cached this key during the
                            // fetch, and Dictionary.Add would throw on a duplicate. The dictionary
                            // is cached only if some entry has a value for this culture; otherwise
                            // each later call fetches again.
                            if (!cache.ContainsKey(key) && locs.Exists(l => l.LocalizationValues != null && l.LocalizationValues.Exists(lv => lv.Culture == culture)))
                            {
                                var localizationsDictionary = new Dictionary<string, string>();

                                for (int i = 0; i < locs.Count; i++)
                                {
                                    var loc = locs[i];
                                    // Takes the first value of the entry, or the key itself when
                                    // the entry has no values.
                                    var localizationValue = loc.LocalizationValues != null && loc.LocalizationValues.Count > 0 ? loc.LocalizationValues[0].Text : loc.TranslationKey;
                                    // Two keys that differ only in case make Add throw; the catch
                                    // below logs it and nothing is cached for this key.
                                    localizationsDictionary.Add(loc.TranslationKey.ToLower(), localizationValue);
                                }

                                cache.Add(key, localizationsDictionary);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers see the same result as for a
                // culture with no translations.
                Logger.Log("Error loading localizations", ex);
            }
        }

        private static bool isCultureValid(string culture)
        {
            // Accepts two letters, a hyphen and two letters in any case, such as "en-US"; null or
            // empty gives false.
            return !string.IsNullOrEmpty(culture) ? Regex.IsMatch(culture, @"^[a-z]{2}-[a-z]{2}$", RegexOptions.IgnoreCase) : false;
        }
    }
}
