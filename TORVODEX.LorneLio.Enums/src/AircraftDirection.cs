/*
 * Aircraft direction, Fwd or Aft, with NotSet at 0 as the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftDirection
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Fwd")]
        Fwd = 1,
        [EnumDescription("Aft")]
        Aft = 2
    }
}
