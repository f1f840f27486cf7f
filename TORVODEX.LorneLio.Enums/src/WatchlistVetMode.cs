/*
 * Mode that decides when watchlist vetting runs. Never is 0 and therefore the default value.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum WatchlistVetMode
    {
        [EnumDescription("Never")]
        Never = 0,

        [EnumDescription("Always")]
        Always = 1,

        [EnumDescription("Outage Only")]
        Outage = 2,
        /// <summary>
        /// The members from AVS onward carry no description attribute.
        /// </summary>
        AVS = 3,
        Batch = 4,
        Flag = 5,
        Force = 6,
        INTERACTIVE_AND_WATCHLIST = 7,
        Interactive = 8,
        Manual = 9,
        Near = 10,
        Optional = 11,
        Realtime = 12,
        Required = 13,
        WATCHLIST = 14
    }
}
