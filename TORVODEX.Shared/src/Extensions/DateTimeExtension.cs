using System;
using System.Globalization;

namespace TORVODEX.Shared.Extensions
{
    /// <summary>
    /// Dates written into query strings.
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// ISO 8601 without a time zone (for example 2020-05-31T14:05:00); a null date gives an
        /// empty string.
        /// </summary>
        public static string ToIsoFormatString(this DateTime? value)
        {
            return value.HasValue ? value.Value.ToString("s", CultureInfo.InvariantCulture) : string.Empty;
        }
    }
}
