/*
 * Classifies a Timatic paragraph. Only NotSet carries a description attribute; the other six
 * members have none.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticParagraphType
    {
        [EnumDescription("")]
        NotSet = 0,
        Information = 1,
        Restriction = 2,
        Exception = 3,
        Requirement = 4,
        Recommendation = 5,
        Applicable = 6,
    }
}
