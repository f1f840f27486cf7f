using TORVODEX.Shared.Extensions;
using System;

namespace TORVODEX.Shared.Helpers
{
    /// <summary>
    /// Conversions between values, and date differences.
    /// </summary>
    public static class Conversion
    {
        /// <summary>
        /// Converts a value (for instance a database value, where DBNull and null give default(T))
        /// to T, as ObjectExtension.ToNullSafe does.
        /// </summary>
        public static T To<T>(object value)
        {
            return value.ToNullSafe<T>();
        }

        /// <summary>
        /// "0A1B" gives { 0x0A, 0x1B }.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            return Convert.FromHexString(hex);
        }

        /// <summary>
        /// Turns a day of the year (1 to 366, as in a boarding pass) into the nearest such date
        /// around today: a day more than half a year ahead is taken from last year, one more than
        /// half a year behind from next year. Out of range gives null.
        /// </summary>
        public static DateTime? DayOfYearToDateTime(int dayOfYear)
        {
            if (dayOfYear < 1 || dayOfYear > 366)
            {
                return null;
            }

            DateTime today = DateTime.Today;
            DateTime date = new DateTime(today.Year, 1, 1).AddDays(dayOfYear - 1);

            if ((date - today).TotalDays > 183)
            {
                date = new DateTime(today.Year - 1, 1, 1).AddDays(dayOfYear - 1);
            }
            else if ((today - date).TotalDays > 183)
            {
                date = new DateTime(today.Year + 1, 1, 1).AddDays(dayOfYear - 1);
            }

            return date;
        }

        /// <summary>
        /// Whole years from startDate to endDate, as an age: 2000-05-10 to 2020-05-09 gives 19.
        /// </summary>
        public static int YearsDifference(DateTime startDate, DateTime endDate)
        {
            int years = endDate.Year - startDate.Year;

            if (endDate.Month < startDate.Month || (endDate.Month == startDate.Month && endDate.Day < startDate.Day))
            {
                years--;
            }

            return years;
        }

        /// <summary>
        /// As YearsDifference(DateTime, DateTime); no start date gives 0.
        /// </summary>
        public static int YearsDifference(DateTime? startDate, DateTime endDate)
        {
            return startDate.HasValue ? YearsDifference(startDate.Value, endDate) : 0;
        }

        /// <summary>
        /// Whole months from startDate to endDate: 2020-01-31 to 2020-03-30 gives 1.
        /// </summary>
        public static int MonthsDifference(this DateTime startDate, DateTime endDate)
        {
            int months = (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month;

            if (endDate.Day < startDate.Day)
            {
                months--;
            }

            return months;
        }

        /// <summary>
        /// Whole days between the two dates, ignoring the time of day.
        /// </summary>
        public static int DaysDifference(DateTime startDate, DateTime endDate)
        {
            return (int)(endDate.Date - startDate.Date).TotalDays;
        }
    }
}
