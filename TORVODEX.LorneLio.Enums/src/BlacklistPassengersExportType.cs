/*
 * Blacklist export formats. The only member is 1, so the default value 0 names no member.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BlacklistPassengersExportType
    {
        [EnumDescription("LorneLio Blacklist (XLS)")]
        LorneLio = 1
    }
}
