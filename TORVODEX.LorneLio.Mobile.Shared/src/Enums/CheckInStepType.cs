/*
 * Names seven check-in steps, valued zero to six in declaration order, starting with passenger
 * selection.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum CheckInStepType
    {
        SelectPassengersFromGroup,
        ScanAndConfirmAllPassengerDocuments,
        DestinationAddress,
        SeatSelection,
        Baggage,
        AncillaryPayment,
        AncillaryReceipt
    }
}
