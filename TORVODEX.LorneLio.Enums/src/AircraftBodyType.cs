/*
 * Aircraft body width, Narrow or Wide, with NotSet at 0 as the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftBodyType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Narrow")]
        Narrow = 1,
        [EnumDescription("Wide")]
        Wide = 2
    }
}
