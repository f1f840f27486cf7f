/*
 * Load location levels Hold, Compartment and Position, plus SBD at 4, which has no description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftLoadType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Hold")]
        Hold = 1,
        [EnumDescription("Compartment")]
        Compartment = 2,
        [EnumDescription("Position")]
        Position = 3,
        SBD = 4
    }
}
