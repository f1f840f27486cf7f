/*
 * Seat block states: two origin variants at 1 and 2, and two destination variants at 3 and 4.
 * NotSet carries EnumIgnore instead of a description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftBlockedSeatStatus
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumDescription("BlockedOrigin1")]
        BlockedOrigin1 = 1,
        [EnumDescription("BlockedOrigin2")]
        BlockedOrigin2 = 2,

        [EnumDescription("BlockedDestination1")]
        BlockedDestination1 = 3,
        [EnumDescription("BlockedDestination2")]
        BlockedDestination2 = 4,
    }
}
