/*
 * Thin Newtonsoft wrappers with shared defaults: ISO dates, unspecified time zones and null
 * members skipped.
 */
using Newtonsoft.Json;
namespace TORVODEX.Shared.Serialization
{
    public static class JsonSerialization
    {
        /// <summary>
        /// Output is indented; e.g. an object with Name = null and Id = 3 serializes to an object
        /// holding only Id.
        /// </summary>
        public static string Serialize(object obj, 
            DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Unspecified, 
            NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            var settings = new JsonSerializerSettings
            {
                DateFormatHandling = dateFormatHandling,
                DateTimeZoneHandling = dateTimeZoneHandling,
                NullValueHandling = nullValueHandling,
                Formatting = Formatting.Indented
            };

            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// Extension on string; a null or empty string returns default(T) without parsing. With
        /// NullValueHandling.Ignore, JSON nulls leave the target member at its initial value, and
        /// under the default DateParseHandling, date-shaped strings become DateTime.
        /// </summary>
        public static T? Deserialize<T>(this string jsonObj,
            DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateParseHandling dateParseHandling = DateParseHandling.DateTime,
            DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
            NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            T? value = default(T);
            if (!string.IsNullOrEmpty(jsonObj))
            {
                var settings = new JsonSerializerSettings
                {
                    DateFormatHandling = dateFormatHandling,
                    DateParseHandling = dateParseHandling,
                    DateTimeZoneHandling = dateTimeZoneHandling,
                    NullValueHandling = nullValueHandling
                };
                value = JsonConvert.DeserializeObject<T>(jsonObj, settings);
            }
            return value;
        }
    }
}
