/*
 * Seat map style. ColorCoded is 0, so it is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftSeatMapLayoutType
    {
        [EnumDescription("Color Coded")]
        ColorCoded = 0,
        [EnumDescription("Text Based")]
        TextBased = 1
    }
}
