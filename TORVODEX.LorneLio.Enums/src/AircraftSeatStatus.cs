/*
 * Seat states. NotSet and NonExistent carry EnumIgnore instead of text, while 2–7 carry display
 * text, with CheckedIn hyphenated as "Checked-In".
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftSeatStatus
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumIgnore()]
        NonExistent = 1,

        [EnumDescription("Available")]
        Available = 2,
        [EnumDescription("Occupied")]
        Occupied = 3,
        [EnumDescription("Checked-In")]
        CheckedIn = 4,
        [EnumDescription("Boarded")]
        Boarded = 5,
        [EnumDescription("Blocked")]
        Blocked = 6,
        [EnumDescription("Unavailable")]
        Unavailable = 7
    }
}
