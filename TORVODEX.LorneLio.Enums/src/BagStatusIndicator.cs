/*
 * Bag message states. New at 0 is the default, and the BSM states sit at 3–5.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BagStatusIndicator
    {
        New = 0,
        Change = 1,
        Delete = 2,
        BsmDeleted = 3,
        BsmPending = 4,
        BsmSent = 5,
        Checked = 6,
        MiscellaneousWaitingForTag = 7,
        MiscellaneousWithDeviceTag = 8,
        NonBaggageMessage = 9
    }
}
