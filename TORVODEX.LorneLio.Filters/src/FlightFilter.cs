/*
 * Gathers optional flight search criteria into one data contract named FlightFilter: identifiers,
 * schedule times, feature flags, passenger details and presence checks. Its enums come from both
 * TORVODEX.LorneLio.Enums and TORVODEX.Shared.Enums. Every value-type member is nullable and no
 * member has an initializer, so a new instance carries null everywhere rather than false, zero or
 * Guid.Empty. Several criteria appear as a singular member plus a list member. The two are
 * separate on the wire, and nothing in this class ties them together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.FlightFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "FlightFilter")]
    public class FlightFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? FlightSegmentID { get; set; }

        [DataMember]
        public Guid? FlightID { get; set; }

        /// <summary>
        /// FlightSegmentNo is a byte?, so a set value lies between 0 and 255. Assigning from an int
        /// needs an explicit cast, which wraps in an unchecked context (256 becomes 0).
        /// </summary>
        [DataMember]
        public byte? FlightSegmentNo { get; set; }

        [DataMember]
        public Guid? PnrFlightSegmentID { get; set; }

        [DataMember]
        public String? FlightExternalFlightOpsID { get; set; }

        [DataMember]
        public String? FlightExternalReservationID { get; set; }

        [DataMember]
        public Guid? CustomerID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        /// <summary>
        /// CarrierCodes, like FlightNumbers, OriginsIATA, DestinationsIATA and FlightStatuses,
        /// stays null until assigned. Code reading these lists must therefore handle null as well
        /// as an empty list.
        /// </summary>
        [DataMember]
        public List<String> CarrierCodes { get; set; }

        [DataMember]
        public String? FlightNo { get; set; }

        [DataMember]
        public List<String> FlightNumbers { get; set; }

        [DataMember]
        public String? MarketingCarrierCode { get; set; }

        [DataMember]
        public String? MarketingFlightNo { get; set; }

        /// <summary>
        /// Each time criterion has a local twin and a UTC twin as separate DateTime? members. The
        /// class neither converts between them nor checks DateTime.Kind, so the two can disagree.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledDepartureTime { get; set; }

        [DataMember]
        public DateTime? ScheduledDepartureTimeUTC { get; set; }

        [DataMember]
        public DateTime? EstimatedDepartureTime { get; set; }

        [DataMember]
        public DateTime? EstimatedDepartureTimeUTC { get; set; }

        [DataMember]
        public DateTime? ScheduledArrivalTime { get; set; }

        [DataMember]
        public DateTime? ScheduledArrivalTimeUTC { get; set; }

        [DataMember]
        public DateTime? EstimatedArrivalTime { get; set; }

        [DataMember]
        public DateTime? EstimatedArrivalTimeUTC { get; set; }

        /// <summary>
        /// ScheduledDepartureStartDate and ScheduledDepartureEndDate are two independent values.
        /// Nothing here requires the start to come before the end.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledDepartureStartDate { get; set; }

        [DataMember]
        public DateTime? ScheduledDepartureEndDate { get; set; }

        /// <summary>
        /// The four Minutes members are int? values with no bounds check, so a negative number is
        /// serialized exactly as given.
        /// </summary>
        [DataMember]
        public int? MinutesToDepartureStart { get; set; }

        [DataMember]
        public int? MinutesToDepartureEnd { get; set; }

        [DataMember]
        public int? MinutesAfterDepartureStart { get; set; }

        [DataMember]
        public int? MinutesAfterDepartureEnd { get; set; }

        [DataMember]
        public FlightType? FlightType { get; set; }

        [DataMember]
        public String? TailNo { get; set; }

        [DataMember]
        public Guid? AircraftConfigurationID { get; set; }

        [DataMember]
        public String? OriginIATA { get; set; }

        [DataMember]
        public List<String> OriginsIATA { get; set; }

        [DataMember]
        public String? DestinationIATA { get; set; }

        [DataMember]
        public List<String> DestinationsIATA { get; set; }

        [DataMember]
        public String? DestinationCountry { get; set; }

        [DataMember]
        public String? DepartureTerminal { get; set; }

        [DataMember]
        public String? DepartureGate { get; set; }

        [DataMember]
        public String? ArrivalTerminal { get; set; }

        [DataMember]
        public String? ArrivalGate { get; set; }

        [DataMember]
        public String? BoardingTime { get; set; }

        [DataMember]
        public FlightStatus? FlightStatus { get; set; }

        /// <summary>
        /// FlightStatuses holds FlightStatus values beside the single FlightStatus member. Each is
        /// serialized on its own.
        /// </summary>
        [DataMember]
        public List<FlightStatus> FlightStatuses { get; set; }

        [DataMember]
        public bool? IsCancelled { get; set; }

        [DataMember]
        public bool? IsLocked { get; set; }

        [DataMember]
        public bool? IsAutoSeatAssigned { get; set; }

        [DataMember]
        public bool? IsPnlImported { get; set; }

        [DataMember]
        public bool? IsPnrSent { get; set; }

        [DataMember]
        public bool? IsApisEnabled { get; set; }

        [DataMember]
        public bool? UseMarketingCarrierForAPIS { get; set; }

        [DataMember]
        public bool? IsPassengerApisEnabled { get; set; }

        [DataMember]
        public bool? IsCrewApisEnabled { get; set; }

        [DataMember]
        public bool? IsDcsEnabled { get; set; }

        [DataMember]
        public WeightUnit? WeightUnits { get; set; }

        [DataMember]
        public WeightType? PassengerWeightType { get; set; }

        [DataMember]
        public WeightType? BagWeightType { get; set; }

        [DataMember]
        public bool? IsOpenSeating { get; set; }

        [DataMember]
        public bool? IsProgressiveFlight { get; set; }

        [DataMember]
        public bool? IsThroughCheckInEnabled { get; set; }

        [DataMember]
        public bool? IsIatciCheckInEnabled { get; set; }

        [DataMember]
        public bool? IsBsmEnabled { get; set; }

        [DataMember]
        public Guid? AncillaryTemplateID { get; set; }

        [DataMember]
        public Guid? PaymentGatewayID { get; set; }

        [DataMember]
        public Guid? WorkflowID { get; set; }

        [DataMember]
        public Guid? CurrentWorkflowStepID { get; set; }

        [DataMember]
        public bool? IsBoardingEnabled { get; set; }

        [DataMember]
        public bool? IsIDentiFlyEnabled { get; set; }

        [DataMember]
        public bool? IsFacialBiometricsEnabled { get; set; }

        [DataMember]
        public bool? IsFingerprintBiometricsEnabled { get; set; }

        [DataMember]
        public bool? IsProfilingEnabled { get; set; }

        [DataMember]
        public bool? IsScreeningStatusRequired { get; set; }

        [DataMember]
        public bool? UseMarketingFlightDesignatorOnIataMessage { get; set; }

        [DataMember]
        public FlightBatchPreVetStatus? BatchPreVetStatus { get; set; }

        /// <summary>
        /// FlightCloseOutStatus is a bool?, so it carries only null, true or false, unlike the
        /// enum-typed statuses elsewhere in this class.
        /// </summary>
        [DataMember]
        public bool? FlightCloseOutStatus { get; set; }

        /// <summary>
        /// From here on, several string members are declared without ?. With no nullable context
        /// enabled in this file, they still default to null like the rest.
        /// </summary>
        [DataMember]
        public String TourOperator { get; set; }

        [DataMember]
        public String PassengerID { get; set; }

        [DataMember]
        public String PassengerExternalReservationID { get; set; }

        [DataMember]
        public String PassengerUID { get; set; }

        [DataMember]
        public String PassengerPNR { get; set; }

        [DataMember]
        public String PassengerBookingNo { get; set; }

        [DataMember]
        public String PassengerLastName { get; set; }

        [DataMember]
        public String PassengerFirstName { get; set; }

        /// <summary>
        /// PassengerDOB is the only passenger criterion that is not a string. As a DateTime?, it
        /// starts as null.
        /// </summary>
        [DataMember]
        public DateTime? PassengerDOB { get; set; }

        [DataMember]
        public String PassengerDestinationIATA { get; set; }

        /// <summary>
        /// The Has members are bool?, giving each criterion three states: null, true and false.
        /// </summary>
        [DataMember]
        public bool? HasPassengers { get; set; }

        [DataMember]
        public bool? HasPassengerSecurityTransactions { get; set; }

        [DataMember]
        public bool? HasCrew { get; set; }

        [DataMember]
        public bool? HasCrewSecurityTransactions { get; set; }

        /// <summary>
        /// WatchlistVetTransactionOwnerType and WatchlistVetTransactionOwnerID are independent.
        /// Either may be set without the other.
        /// </summary>
        [DataMember]
        public WatchlistVetTransactionOwnerType? WatchlistVetTransactionOwnerType { get; set; }

        [DataMember]
        public Guid? WatchlistVetTransactionOwnerID { get; set; }

        [DataMember]
        public bool? HasBags { get; set; }

        [DataMember]
        public bool? HasBagTracking { get; set; }

        [DataMember]
        public bool? HasActiveWorkflowTriggers { get; set; }

        /// <summary>
        /// Username is a plain string serialized like the other criteria. The class gives it no
        /// special handling.
        /// </summary>
        [DataMember]
        public string Username { get; set; }
        #endregion

    }

}
