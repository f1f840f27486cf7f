using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// Never is zero, so the default setting means no watchlist vetting.
    /// </summary>
    public enum WatchlistVetMode
    {
        [EnumDescription("Never")]
        Never = 0,

        [EnumDescription("Always")]
        Always = 1,

        [EnumDescription("Outage Only")]
        Outage = 2
    }
}
