/*
 * Card processing fee basis, a flat amount or a percentage, with NotSet at 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CreditCardProcessingFeeType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Flat Fee")]
        FlatFee = 1,
        [EnumDescription("Percentage")]
        Percentage = 2
    }
}
