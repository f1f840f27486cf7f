/*
 * Carrier origin, Domestic or Foreign. NotSet at 0 is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CarrierOriginType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Domestic")]
        Domestic = 1,
        [EnumDescription("Foreign")]
        Foreign = 2
    }
}
