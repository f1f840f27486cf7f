/*
 * File formats accepted for a watchlist manifest import. No member is 0, so a field left at its
 * default value matches none of them.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum WatchlistManifestImportType
    {
        [EnumDescription("Employee List (XLS)")]
        EmployeeListXls = 1,

        [EnumDescription("LorneLio (XLS)")]
        LorneLioXls = 2,

        [EnumDescription("Hajj (TXT)")]
        HajjTxt = 3
    }
}
