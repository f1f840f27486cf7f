/*
 * Seat position in a row, Window, Middle or Aisle, with NotSet at 0 as the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftSeatLocation
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Window")]
        Window = 1,
        [EnumDescription("Middle")]
        Middle = 2,
        [EnumDescription("Aisle")]
        Aisle = 3
    }
}
