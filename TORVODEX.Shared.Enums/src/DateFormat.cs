/*
 * Each member names a date layout and stores its .NET format string as an EnumDescription, which
 * EnumHelper.GetDescription returns. Several members share a string, so
 * EnumHelper.GetValueFromDescription, which takes the first match in value order, maps
 * "dd-MMM-yyyy" back to custom (10).
 */
namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Descriptions are .NET date format strings; "d" is the culture short date. custom gives
    /// dd-MMM-yyyy, e.g. 05-Mar-2024.
    /// </summary>
    public enum DateFormat
    {
        /// <summary>
        /// The @ prefix lets the keyword default serve as a member name.
        /// </summary>
        [EnumDescription("d")]
        @default = 0,
        /// <summary>
        /// In .NET format strings "/" is the culture's date separator, not a literal slash.
        /// </summary>
        [EnumDescription("MM/dd/yy")]
        short_USA = 1,
        [EnumDescription("MM/dd/yyyy")]
        long_USA = 2,
        [EnumDescription("dd/MM/yy")]
        short_British = 3,
        [EnumDescription("dd/MM/yyyy")]
        long_British = 4,
        [EnumDescription("yy-MM-dd")]
        short_ISO = 5,
        [EnumDescription("yyyy-MM-dd")]
        long_ISO = 6,
        [EnumDescription("ddMMM")]
        ddMMM = 7,
        [EnumDescription("ddMMMyy")]
        ddMMMyy = 8,
        [EnumDescription("ddMMMyyyy")]
        ddMMMyyyy = 9,
        [EnumDescription("dd-MMM-yyyy")]
        custom = 10,
        [EnumDescription("dd-MMM-yyyy")]
        AbbrieviatedMonthWithSeparators = 11,
        [EnumDescription("dd-MMM-yyyy")]
        DD_MMM_YYYY = 12,
        /// <summary>
        /// HH is the 24-hour clock, e.g. 05-Mar-2024 14:30.
        /// </summary>
        [EnumDescription("dd-MMM-yyyy HH:mm")]
        DateTime = 13,
        [EnumDescription("dd-MMM-yyyy")]
        DayDashMonDashYear = 14,
        [EnumDescription("dd-MMM-yy")]
        DayDashShortMonthDashYear = 15,
        [EnumDescription("dd-MMM-yyyy")]
        DayMonthYear = 16,
        [EnumDescription("dd-MMM-yyyy HH:mm")]
        DayMonthYearHM = 17,
        /// <summary>
        /// MMMM gives the full month name, e.g. 05 March 2024.
        /// </summary>
        [EnumDescription("dd MMMM yyyy")]
        DayMonthYearString = 18,
        [EnumDescription("dd-MMM-yyyy")]
        StandardDate = 19,
        [EnumDescription("dd-MMM-yyyy HH:mm")]
        SyETA = 20,
        [EnumDescription("MM/dd/yyyy")]
        USDate = 21,
        [EnumDescription("yyyy-MM-dd")]
        YMD = 22,
        [EnumDescription("yy-MM-dd")]
        YMD_abbr = 23,
        [EnumDescription("yyyy-MM-dd")]
        YYYY_MM_DD = 24,
        [EnumDescription("ddMMyyyy")]
        ddMMyyyy = 25,
        /// <summary>
        /// Single d and M drop leading zeros, e.g. 5/3/24.
        /// </summary>
        [EnumDescription("d/M/yy")]
        dmyy = 26,
        [EnumDescription("ddMMM-yyyy")]
        fmt_ddMMM_yyyy = 27,
        /// <summary>
        /// There is no day part, e.g. Mar2024.
        /// </summary>
        [EnumDescription("MMMyyyy")]
        mmmYYYY = 28
    }
}
