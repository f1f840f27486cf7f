/*
 * Timatic visa types. Besides NotSet it holds only VVV, whose description is the same text.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticVisaType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("VVV")]
        VVV = 1,        
    }
}
