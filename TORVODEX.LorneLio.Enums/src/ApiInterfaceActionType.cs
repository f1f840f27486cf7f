/*
 * Events that can be passed to API interfaces, numbered 1 to 39 without gaps. They cover the
 * flight lifecycle, list imports, pre-vet and close-out exchanges, check-in and boarding windows,
 * scans and prints, bag and seat changes, passenger state and notifications. Every member but the
 * last pairs with a display description on the same line, and NotSet at 0 carries EnumIgnore.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApiInterfaceActionType
    {
        [EnumIgnore()]
        NotSet = 0,

        /// <summary>
        /// Flight lifecycle events take 1–6, from creation through delay.
        /// </summary>
        [EnumDescription("Flight Created")] FlightCreated = 1,
        [EnumDescription("Flight Modified")] FlightModified = 2,
        [EnumDescription("Flight Activated")] FlightActivated = 3,
        [EnumDescription("Flight Closed")] FlightClosed = 4,
        [EnumDescription("Flight Cancelled")] FlightCancelled = 5,
        [EnumDescription("Flight Delayed")] FlightDelayed = 6,
        /// <summary>
        /// PnlImported and AdlImported differ only in which list was imported.
        /// </summary>
        [EnumDescription("PNL Imported")] PnlImported = 7,
        [EnumDescription("ADL Imported")] AdlImported = 8,
        /// <summary>
        /// Message exchanges come as sent/received pairs: 9/10 for batch pre-vet and 11/12 for
        /// close-out.
        /// </summary>
        [EnumDescription("Batch Pre-Vet Message Sent")] BatchPreVetMessageSent = 9,
        [EnumDescription("Batch Pre-Vet Response Received")] BatchPreVetResponseRcvd = 10,
        [EnumDescription("Flight Close-Out Message Sent")] FlightCloseOutMessageSent = 11,
        [EnumDescription("Flight Close-Out Response Received")] FlightCloseOutResponseRcvd = 12,
        /// <summary>
        /// Open/close pairs for check-in at 13/14 and for boarding at 15/16.
        /// </summary>
        [EnumDescription("Check-In Opened")] CheckInOpened = 13,
        [EnumDescription("Check-In Closed")] CheckInClosed = 14,
        [EnumDescription("Boarding Opened")] BoardingOpened = 15,
        [EnumDescription("Boarding Closed")] BoardingClosed = 16,
        [EnumDescription("Travel Document Scanned")] TravelDocScanned = 17,
        [EnumDescription("Boarding Pass Scanned")] BoardingPassScanned = 18,
        [EnumDescription("Boarding Pass Printed")] BoardingPassPrinted = 19,
        [EnumDescription("Bag Tag Printed")] BagTagPrinted = 20,
        [EnumDescription("Seat Changed")] SeatChanged = 21,
        [EnumDescription("Bag Added")] BagAdded = 22,
        [EnumDescription("Bag Removed")] BagRemoved = 23,
        [EnumDescription("Ancillaries Paid")] AncillariesPaid = 24,
        [EnumDescription("Screening Status Changed")] ScreenStatusChanged = 25,
        /// <summary>
        /// Passenger state changes take 26–31. Boarded at 28 and Unboarded at 31 are not adjacent.
        /// </summary>
        [EnumDescription("Passenger Checked-In")] PaxCheckedIn = 26,
        [EnumDescription("Passenger Modified")] PaxModified = 27,
        [EnumDescription("Passenger Boarded")] PaxBoarded = 28,
        [EnumDescription("Passenger Go-Show")] PaxGoShow = 29,
        [EnumDescription("Passenger No-Show")] PaxNoShow = 30,
        [EnumDescription("Passenger Unboarded")] PaxUnBoarded = 31,
        [EnumDescription("Flight Alert Notifications Signup")] FlightAlertsSignup = 32,
        [EnumDescription("Contact Tracing Sent")] ContactTracingSent = 33,
        [EnumDescription("Boarding Pass SMS Sent")] BoardingPassSmsSent = 34,
        [EnumDescription("Gate Changed")] GateChanged = 35,
        [EnumDescription("Bag Loaded")] BagLoaded = 36,
        [EnumDescription("Seat Added")] SeatAdded = 37,
        [EnumDescription("Seat Removed")] SeatRemoved = 38,
        /// <summary>
        /// The only member without a description attribute.
        /// </summary>
        DelayedAirportArrival = 39
    }
}
