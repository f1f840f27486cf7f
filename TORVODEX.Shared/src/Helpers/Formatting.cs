using TORVODEX.Shared.Enums;
using System;
using System.Globalization;

namespace TORVODEX.Shared.Helpers
{
    /// <summary>
    /// Parsing and formatting of dates written in the forms travel data uses (ISO, EDIFACT
    /// yyMMdd, ddMMMyy, MRZ and so on).
    /// </summary>
    public static class Formatting
    {
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm",
            "yyyyMMdd", "yyMMdd", "yyyyMMddHHmm", "yyMMddHHmm",
            "ddMMMyy", "ddMMMyyyy", "dd-MMM-yyyy", "dd-MMM-yy", "dd MMM yyyy", "dd/MM/yyyy", "dd.MM.yyyy"
        };

        /// <summary>
        /// Parses a date (ISO with or without time or offset, yyyyMMdd, EDIFACT yyMMdd, ddMMMyy,
        /// ddMMMyyyy, dd-MMM-yyyy, dd/MM/yyyy, ...). A two-digit year that falls in the future is
        /// moved back a century when the date must be in the past or is a date of birth or issue.
        /// With date_past a date after today gives null, with date_future a date before today
        /// gives null. Text that is not a date gives null.
        /// </summary>
        public static DateTime? ParseDate(this string value, DateTimeline dateTimeline = DateTimeline.date_any, DateType dateType = DateType.any)
        {
            DateTime date;

            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            value = value.Trim();

            if (DateTime.TryParseExact(value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
            {
                bool isPastDate = dateTimeline == DateTimeline.date_past || dateType == DateType.dob || dateType == DateType.travelDocIssue;
                if (isPastDate && value.IndexOf(date.Year.ToString(), StringComparison.Ordinal) < 0 && date.Date > DateTime.Today)
                {
                    date = date.AddYears(-100);
                }
            }
            else if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
            {
                return null;
            }

            return ParseDate((DateTime?)date, dateTimeline, dateType);
        }

        /// <summary>
        /// Checks a date against the timeline: with date_past a date after today gives null,
        /// with date_future a date before today gives null.
        /// </summary>
        public static DateTime? ParseDate(this DateTime? value, DateTimeline dateTimeline = DateTimeline.date_any, DateType dateType = DateType.any)
        {
            if (!value.HasValue
                || (dateTimeline == DateTimeline.date_past && value.Value.Date > DateTime.Today)
                || (dateTimeline == DateTimeline.date_future && value.Value.Date < DateTime.Today))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Parses an MRZ date (yyMMdd). For a date of birth (date_past) the century is chosen so
        /// the date is not in the future; for an expiry date (date_future) the year is taken as
        /// 20yy, and isExpired tells whether it is before today. Not a date gives null.
        /// </summary>
        public static DateTime? ParseMrzDate(string value, out bool isExpired, DateTimeline dateTimeline)
        {
            DateTime date;

            isExpired = false;

            if (string.IsNullOrWhiteSpace(value) || !DateTime.TryParseExact(value.Trim(), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return null;
            }

            if (dateTimeline == DateTimeline.date_past)
            {
                date = new DateTime(2000 + date.Year % 100, date.Month, Math.Min(date.Day, DateTime.DaysInMonth(2000 + date.Year % 100, date.Month)));
                if (date > DateTime.Today)
                {
                    date = date.AddYears(-100);
                }
            }
            else if (dateTimeline == DateTimeline.date_future)
            {
                date = new DateTime(2000 + date.Year % 100, date.Month, Math.Min(date.Day, DateTime.DaysInMonth(2000 + date.Year % 100, date.Month)));
                isExpired = date < DateTime.Today;
            }

            return date;
        }

        /// <summary>
        /// Writes a date in the given format (the format's description, e.g. ddMMMyy gives
        /// 05Jan21), or in customFormat for DateFormat.custom. No date gives an empty string.
        /// </summary>
        public static string FormatDate(this DateTime? value, DateFormat dateFormat = DateFormat.@default, string customFormat = null)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }

            string format = dateFormat == DateFormat.custom && !string.IsNullOrEmpty(customFormat) ? customFormat : EnumHelper.GetDescription(dateFormat);

            return value.Value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string FormatDate(this DateTime value, DateFormat dateFormat = DateFormat.@default, string customFormat = null)
        {
            return FormatDate((DateTime?)value, dateFormat, customFormat);
        }

        /// <summary>
        /// Writes the date, then dateTimeSeparator, then the time (see ParseTime): for instance
        /// ddMMMyy and hh_mm with " - " and ":" give "05Jan21 - 14:30". No date gives an empty
        /// string.
        /// </summary>
        public static string FormatDateTime(this DateTime? value, DateFormat dateFormat = DateFormat.@default, TimeStringFormat timeFormat = TimeStringFormat.hh_mm, string dateTimeSeparator = " ", string timeSeparator = ":")
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }

            return FormatDate(value, dateFormat) + dateTimeSeparator + ParseTime(value, timeFormat, timeSeparator);
        }

        public static string FormatDateTime(this DateTime value, DateFormat dateFormat = DateFormat.@default, TimeStringFormat timeFormat = TimeStringFormat.hh_mm, string dateTimeSeparator = " ", string timeSeparator = ":")
        {
            return FormatDateTime((DateTime?)value, dateFormat, timeFormat, dateTimeSeparator, timeSeparator);
        }

        /// <summary>
        /// Writes the time of day in 24-hour form: hh_mm_ss "14:30:05", hhmmss "143005", hh_mm
        /// "14:30", hhmm "1430" (the separator given replaces ':'). No value gives an empty string.
        /// </summary>
        public static string ParseTime(this DateTime? value, TimeStringFormat timeFormat = TimeStringFormat.hh_mm, string separator = ":")
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }

            string hours = value.Value.ToString("HH", CultureInfo.InvariantCulture);
            string minutes = value.Value.ToString("mm", CultureInfo.InvariantCulture);
            string seconds = value.Value.ToString("ss", CultureInfo.InvariantCulture);

            switch (timeFormat)
            {
                case TimeStringFormat.hh_mm_ss:
                    return hours + separator + minutes + separator + seconds;
                case TimeStringFormat.hhmmss:
                    return hours + minutes + seconds;
                case TimeStringFormat.hhmm:
                    return hours + minutes;
                default:
                    return hours + separator + minutes;
            }
        }

        public static string ParseTime(this DateTime value, TimeStringFormat timeFormat = TimeStringFormat.hh_mm, string separator = ":")
        {
            return ParseTime((DateTime?)value, timeFormat, separator);
        }

        /// <summary>
        /// Rewrites a time given as text ("1430", "14:30", "143005") in the given form; text that
        /// is not a time gives an empty string.
        /// </summary>
        public static string ParseTime(this string value, TimeStringFormat timeFormat = TimeStringFormat.hh_mm, string separator = ":")
        {
            TimeSpan? time = ParseTimeOfDay(value);

            return time.HasValue ? ParseTime(DateTime.Today.Add(time.Value), timeFormat, separator) : string.Empty;
        }

        /// <summary>
        /// Joins an EDIFACT date (yyMMdd, or any form ParseDate reads) and time (HHmm) into one
        /// value; an empty time gives midnight, a date or time that cannot be read gives null.
        /// </summary>
        public static DateTime? ParseEdifactDateTime(string date, string time)
        {
            DateTime? result = ParseDate(date);
            TimeSpan? timeOfDay = string.IsNullOrWhiteSpace(time) ? TimeSpan.Zero : ParseTimeOfDay(time);

            if (!result.HasValue || !timeOfDay.HasValue)
            {
                return null;
            }

            return result.Value.Date.Add(timeOfDay.Value);
        }

        private static TimeSpan? ParseTimeOfDay(string value)
        {
            string digits = (value ?? string.Empty).Replace(":", string.Empty).Replace(".", string.Empty).Trim();
            int hours, minutes, seconds = 0;

            if ((digits.Length != 4 && digits.Length != 6)
                || !int.TryParse(digits.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture, out hours)
                || !int.TryParse(digits.Substring(2, 2), NumberStyles.None, CultureInfo.InvariantCulture, out minutes)
                || (digits.Length == 6 && !int.TryParse(digits.Substring(4, 2), NumberStyles.None, CultureInfo.InvariantCulture, out seconds))
                || hours > 23 || minutes > 59 || seconds > 59)
            {
                return null;
            }

            return new TimeSpan(hours, minutes, seconds);
        }
    }
}
