/*
 * Overall answer of a Timatic summary. Only NotSet carries a description attribute.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticSummaryResponse
    {
        [EnumDescription("")]
        NotSet = 0,
        Yes = 1,
        No = 2,
        Conditional = 3,
        CommonTransit = 4
    }
}
