/*
 * Persists scan parameters and the local scan history as JSON strings in the Plugin.Settings
 * store. Each read fetches and deserializes the stored text again. Each write serializes the whole
 * value and replaces what was stored, so changes to a returned object are kept only once it is
 * assigned back through the setter.
 */
using TORVODEX.Shared.Serialization;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public static class Storage
    {
        /// <summary>
        /// Settings keys, one for each stored JSON value.
        /// </summary>
        private const string ScanParamsKey = "scanparams_key";
        private const string AirportListKey = "airportlist_key";
        private const string HistoricalScansKey = "historicalscans_key";

        /// <summary>
        /// Defaults handed to GetValueOrDefault when a key has no stored value yet.
        /// </summary>
        private static readonly string ScanParamsValue = string.Empty;
        private static readonly string AirportListValue = string.Empty;
        private static readonly string HistoricalScansValue = string.Empty;

        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static Parameters Parameters
        {
            get
            {
                // Dates are read and written in ISO format with unspecified kind, and null members
                // are left out of the JSON, so reads and writes use matching settings.
                return JsonSerialization.Deserialize<Parameters>(AppSettings.GetValueOrDefault(ScanParamsKey, ScanParamsValue), DateFormatHandling.IsoDateFormat, DateParseHandling.DateTime, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ScanParamsKey, JsonSerialization.Serialize(value, DateFormatHandling.IsoDateFormat, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore));
            }
        }

        public static List<HistoricalScanEntry> LocalScanHistory
        {
            get
            {
                return JsonSerialization.Deserialize<List<HistoricalScanEntry>>(AppSettings.GetValueOrDefault(HistoricalScansKey, HistoricalScansValue), DateFormatHandling.IsoDateFormat, DateParseHandling.DateTime, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore);
            }
            set
            {
                AppSettings.AddOrUpdateValue(HistoricalScansKey, JsonSerialization.Serialize(value, DateFormatHandling.IsoDateFormat, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore));
            }
        }
    }
}
