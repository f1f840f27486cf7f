/*
 * Time string layout names numbered 0 to 6, the first four implicitly.
 */
namespace TORVODEX.Shared.Enums
{
    public enum TimeStringFormat
    {
        hh_mm_ss = 0,
        hhmmss,
        hh_mm,
        hhmm,
        LOCATION1 = 4,
        Short24h = 5,
        hh24mi = 6
    }
}
