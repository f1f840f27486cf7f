/*
 * Whether the traveller already holds a valid visa. The descriptions map ValidVisa to Yes and
 * NoVisa to No.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticVisaStatus
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Yes")]
        ValidVisa = 1,

        [EnumDescription("No")]
        NoVisa = 2       
    }
}
