/*
 * Features a travel document may have for a Timatic check. The MRD member's description spells it
 * out as Machine-Readable Document.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticTravelDocFeature
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Biometric")]
        Biometric = 1,

        [EnumDescription("Digital Photo")]
        DigitalPhoto = 2,

        [EnumDescription("Machine-Readable Document")]
        MRD = 3
    }
}
