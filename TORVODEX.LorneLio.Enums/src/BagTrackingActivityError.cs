/*
 * Errors from recording a bag tracking scan, grouped as flight and barcode at 1–2, bag at 3–8,
 * container at 9–12, limits at 13–14 and wrong airport at 15.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagTrackingActivityError
    {
        NotSet = 0,
        FlightNotFound = 1,
        InvalidBarcodeFormat = 2,

        BagNotFound = 3,
        ZeroWeightBag = 4,
        InvalidActivity = 5,
        BagAlreadyScannedAtLocation = 6,
        BagAlreadyScannedForActivity = 7,

        InactiveBag = 8,

        BagContainerNotFound = 9,
        BagContainerPriority = 10,
        BagContainerNonPriority = 11,
        BagContainerClosed = 12,

        MaximumWeightExceeded = 13,
        MaximumBagCountExceeded = 14,
        BagUnloadedAtWrongAirport = 15
    }
}
