/*
 * Carries crew member search criteria as a serializable data contract with no logic of its own.
 * Every member is nullable or a reference type, so any criterion left unset travels as null. The
 * criteria cover flight and segment identity, scheduled and estimated departure and arrival times,
 * and time windows around departure. They also cover the crew member's own identity, role and
 * status flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;


namespace TORVODEX.LorneLio.Filters
{
    /// <summary>
    /// The contract name is fixed here, so the serialized name stays "CrewFilter" even if the CLR
    /// class is renamed.
    /// </summary>
    [DataContract(Name="CrewFilter")]
    public class CrewFilter
    {
        [DataMember] public Guid? CrewMemberID { get; set; }
        [DataMember] public Guid? FlightID { get; set; }
        [DataMember] public Guid? FlightSegmentID { get; set; }
        /// <summary>
        /// The byte? type limits the segment number to 0 through 255. Assigning a larger int needs
        /// an explicit cast, which wraps or throws depending on the checked context.
        /// </summary>
        [DataMember] public byte? FlightSegmentNo { get; set; }
        [DataMember] public string FlightCarrierCode { get; set; }
        [DataMember] public string FlightNo { get; set; }
        [DataMember] public string FlightOrigin { get; set; }
        [DataMember] public string FlightDestination { get; set; }
        [DataMember] public FlightStatus? FlightStatus { get; set; }
        [DataMember] public List<FlightStatus> FlightStatuses { get; set; }
        /// <summary>
        /// Each time has a local member and a UTC member. They are independent properties, so
        /// setting one does not fill in the other.
        /// </summary>
        [DataMember] public DateTime? ScheduledDepartureDate { get; set; }
        [DataMember] public DateTime? ScheduledDepartureDateUTC { get; set; }
        [DataMember] public DateTime? EstimatedDepartureDate { get; set; }
        [DataMember] public DateTime? EstimatedDepartureDateUTC { get; set; }
        [DataMember] public DateTime? ScheduledArrivalDate { get; set; }
        [DataMember] public DateTime? ScheduledArrivalDateUTC { get; set; }
        [DataMember] public DateTime? EstimatedArrivalDate { get; set; }
        [DataMember] public DateTime? EstimatedArrivalDateUTC { get; set; }
        [DataMember] public DateTime? ScheduledDepartureStartDate { get; set; }
        [DataMember] public DateTime? ScheduledDepartureEndDate { get; set; }
        /// <summary>
        /// These are signed, nullable minute counts. Nothing here keeps a start below its end or
        /// forbids negative values.
        /// </summary>
        [DataMember] public int? MinutesToDepartureStart { get; set; }
        [DataMember] public int? MinutesToDepartureEnd { get; set; }
        [DataMember] public int? MinutesAfterDepartureStart { get; set; }
        [DataMember] public int? MinutesAfterDepartureEnd { get; set; }
        [DataMember] public Guid? MasterCrewMemberID { get; set; }
        [DataMember] public string ExternalID { get; set; }
        [DataMember] public string BadgeNo { get; set; }
        [DataMember] public CrewStatusOnBoard? StatusOnBoard { get; set; }
        [DataMember] public bool? IsCockpitCrew { get; set; }
        [DataMember] public bool? IsCabinCrew { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string MiddleName { get; set; }
        [DataMember] public DateTime? DOB { get; set; }
        /// <summary>
        /// Gender is a string and GenderType is an enum, and nothing links the two.
        /// </summary>
        [DataMember] public string Gender { get; set; }
        [DataMember] public GenderType? GenderType { get; set; }
        [DataMember] public string TravelDocNo { get; set; }
        [DataMember] public string CrewMemberOrigin { get; set; }
        [DataMember] public string CrewMemberDestination { get; set; }
        [DataMember] public bool? InTransit { get; set; }
        [DataMember] public bool? ApisComplete { get; set; }
        [DataMember] public bool? BP { get; set; }
        [DataMember] public bool? IsCloseOutSent { get; set; }
        [DataMember] public bool? IsDeleted { get; set; }
        [DataMember] public bool? SearchPastReservations { get; set; }
    }
}
