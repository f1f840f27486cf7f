/*
 * Carrier role. Operating is 0, so it is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CarrierType
    {
        [EnumDescription("Operating")]
        Operating = 0,
        [EnumDescription("Marketing")]
        Marketing = 1
    }
}
