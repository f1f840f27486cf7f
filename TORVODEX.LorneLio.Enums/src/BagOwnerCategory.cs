/*
 * Bag owner groupings. Only Passenger and Miscellaneous carry descriptions, and 3–6 each name
 * several owner kinds joined by And/Or.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagOwnerCategory
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Passenger Bags")]
        Passenger = 1,
        [EnumDescription("Miscellaneous Bags")]
        Miscellaneous = 2,
        CheckInAndConnecting = 3,
        InvoluntaryOffloadOrRerouted = 4,
        PassengerOrUnaccompanied = 5,
        TransferAndMishandledAndValetAndMiscellaneous = 6
    }
}
