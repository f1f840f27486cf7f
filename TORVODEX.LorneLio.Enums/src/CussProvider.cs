/*
 * Names the CUSS providers, each with a display description; the values are explicit and skip 2
 * and 5, and None (0) is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum CussProvider
{
    [EnumDescription("None")]
    None = 0,

    [EnumDescription("AC-PCM")]
    AcPCM = 1,

    [EnumDescription("ARINC")]
    ARINC = 3,

    [EnumDescription("RESA")]
    RESA = 4,

    [EnumDescription("Ultra")]
    Ultra = 6,

    [EnumDescription("AC-PCM v2")]
    AcPCMv2 = 7
}
