/*
 * Actions a workflow can take, such as opening check-in channels, no-showing passengers, sending
 * close-out, report or IATA messages, and processing incoming message types. Values are spaced in
 * blocks of ten by area, and paired passenger and crew variants take neighbouring numbers.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum WorkflowActionType
    {
        /// <summary>
        /// NotSet is tagged EnumIgnore rather than described.
        /// </summary>
        [EnumIgnore]
        NotSet = 0,

        /// <summary>
        /// Check-in channels take 1 to 4, for counters, web, mobile and kiosk in that order.
        /// </summary>
        [EnumDescription("Ability to Check-In Passengers at Counters")]
        AbilityToCheckInPassengersCounters = 1,

        [EnumDescription("Ability to Check-In Passengers on Web")]
        AbilityToCheckInPassengersWeb = 2,

        [EnumDescription("Ability to Check-In Passengers on Mobile")]
        AbilityToCheckInPassengersMobile = 3,

        [EnumDescription("Ability to Check-In Passengers on Kiosk")]
        AbilityToCheckInPassengersKiosk = 4,

        [EnumDescription("Ability to Print Boarding Passes and Bag Tags")]
        AbilityToPrintBoardingPassesAndBagTags = 10,

        [EnumDescription("Ability to Board Passengers")]
        AbilityToBoardPassengers = 20,

        [EnumDescription("Automatically No-Show Passengers Not Checked-In")]
        AutoNoShowPaxNotCheckedIn = 30,

        /// <summary>
        /// Auto no-show for passengers not boarded uses 35, which sits between the 30 and 40
        /// blocks.
        /// </summary>
        [EnumDescription("Automatically No-Show Passengers Not Boarded")]
        AutoNoShowPaxNotBoarded = 35,

        [EnumDescription("Change Flight Status")]
        ChangeFlightStatus = 40,

        [EnumDescription("Send Flight Batch Pre-Vet Messages")]
        SendFlightBatchPreVet = 50,

        /// <summary>
        /// Pre-departure close-out uses 60 for passengers and 61 for crew; post-departure uses 70
        /// and 71 the same way.
        /// </summary>
        [EnumDescription("Send Passenger Pre-Departure Flight Close-Out Messages")]
        SendPassengerPreDepartureFlightCloseOut = 60,

        [EnumDescription("Send Crew Pre-Departure Flight Close-Out Messages")]
        SendCrewPreDepartureFlightCloseOut = 61,

        [EnumDescription("Send Passenger Post-Departure Flight Close-Out Messages")]
        SendPassengerPostDepartureFlightCloseOut = 70,

        [EnumDescription("Send Crew Post-Departure Flight Close-Out Messages")]
        SendCrewPostDepartureFlightCloseOut = 71,

        [EnumDescription("Send Flight Reports")]
        SendFlightReports = 80,

        [EnumDescription("Send Post-Flight IATA Messages")]
        SendPostFlightIataMessages = 90,

        [EnumDescription("Clear Unpaid Ancillary Charges")]
        ClearUnpaidAncillaryCharges = 100,
        /// <summary>
        /// From 101 onward the members are numbered one apart and carry no description attribute.
        /// </summary>
        ForwardMvtMessages = 101,
        ForwardSitaMessages = 102,
        NoShowBoardedPassengers = 103,
        NoShowCheckedInPassengers = 104,
        ProcessLDMMessages = 105,
        ProcessMVTMessages = 106,
        ProcessNFPMessages = 107,
        ProcessSSMMessages = 108
    }
}
