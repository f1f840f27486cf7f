/*
 * Payment choices for an ancillary, with NotSet as the zero and default value.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum AncillaryPaymentType
    {
        NotSet,
        Cash,
        Credit,
        Waive
    }
}
