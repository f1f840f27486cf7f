/*
 * Blacklist import formats. The descriptions name the file type, XLS for 1 and CSV for 2, and no
 * member is 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BlacklistPassengersImportType
    {
        [EnumDescription("LorneLio Blacklist (XLS)")]
        LorneLio = 1,
        [EnumDescription("JFK T4 Escort Denial List (CSV)")]
        JFK_T4 = 2
    }
}
