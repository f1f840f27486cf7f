/*
 * Gathers the optional criteria for a passenger search in one data contract. It covers flight and
 * segment identity, departure and arrival dates, minute windows around departure, booking and
 * ticket references, name and document data, seat and bag details, and check-in, vetting and
 * screening states. Nearly every member is nullable or a reference type, so a caller sets only the
 * criteria it needs and leaves the rest null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "PassengerFilter")]
	public class PassengerFilter {
		[DataMember]
		public Guid? PassengerID { get; set; }
		[DataMember]
		public Guid? FlightID { get; set; }
		[DataMember]
		public Guid? FlightSegmentID { get; set; }
		/// <summary>
		/// FlightSegmentNo is a byte?, so when set it holds a value from 0 to 255.
		/// </summary>
		[DataMember]
		public byte? FlightSegmentNo { get; set; }
		[DataMember]
		public string FlightCarrierCode { get; set; }
		[DataMember]
		public string FlightNo { get; set; }
		[DataMember]
		public string FlightOrigin { get; set; }
		[DataMember]
		public string FlightDestination { get; set; }
		/// <summary>
		/// FlightStatus takes one status and FlightStatuses takes a list; they are separate members
		/// and can be set together.
		/// </summary>
		[DataMember]
		public FlightStatus? FlightStatus { get; set; }
		[DataMember]
		public List<FlightStatus> FlightStatuses { get; set; }
		/// <summary>
		/// Each date comes as a pair of DateTime? members, one plain and one named UTC; the type
		/// does not tie the two together, so each is set separately.
		/// </summary>
		[DataMember]
		public DateTime? ScheduledDepartureDate { get; set; }
		[DataMember]
		public DateTime? ScheduledDepartureDateUTC { get; set; }
		[DataMember]
		public DateTime? EstimatedDepartureDate { get; set; }
		[DataMember]
		public DateTime? EstimatedDepartureDateUTC { get; set; }
		[DataMember]
		public DateTime? ScheduledArrivalDate { get; set; }
		[DataMember]
		public DateTime? ScheduledArrivalDateUTC { get; set; }
		[DataMember]
		public DateTime? EstimatedArrivalDate { get; set; }
		[DataMember]
		public DateTime? EstimatedArrivalDateUTC { get; set; }
		/// <summary>
		/// ScheduledDepartureStartDate and ScheduledDepartureEndDate form a start-and-end pair of
		/// separate nullable values.
		/// </summary>
		[DataMember]
		public DateTime? ScheduledDepartureStartDate { get; set; }
		[DataMember]
		public DateTime? ScheduledDepartureEndDate { get; set; }
		/// <summary>
		/// The four minute members are int? and form two start-and-end pairs, one named for time to
		/// departure and one for time after departure.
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
		public CheckInType? RemoteCheckInLocationTypeTimeframe { get; set; }
		[DataMember]
		public string TourOperator { get; set; }
		[DataMember]
		public Guid? FreqFlyerID { get; set; }

		[DataMember]
		public string AncillaryPaymentCode { get; set; }

		[DataMember]
		public Guid? ParentID { get; set; }
		[DataMember]
		public string ExternalID { get; set; }
		[DataMember]
		public string ExternalReservationID { get; set; }
		[DataMember]
		public string ExternalJourneyID { get; set; }
		[DataMember]
		public string ExternalIatciID { get; set; }
		[DataMember]
		public string UID { get; set; }
		[DataMember]
		public string PNR { get; set; }
		/// <summary>
		/// SeqNo is a short?, so a set value lies between -32768 and 32767.
		/// </summary>
		[DataMember]
		public short? SeqNo { get; set; }
		[DataMember]
		public string SecurityNo { get; set; }
		[DataMember]
		public string BookingNo { get; set; }
		[DataMember]
		public string TicketNo { get; set; }
		[DataMember]
		public string PnlReservation { get; set; }
		[DataMember]
		public string PnlName { get; set; }
		[DataMember]
		public string PnlLastName { get; set; }
		[DataMember]
		public string PnlFirstName { get; set; }
		[DataMember]
		public string LastName { get; set; }
		[DataMember]
		public string FirstName { get; set; }
		[DataMember]
		public string MiddleName { get; set; }
		[DataMember]
		public DateTime? DOB { get; set; }
		[DataMember]
		public string Gender { get; set; }
		/// <summary>
		/// Gender is a free string while GenderType is a nullable enum, and the two are separate
		/// members.
		/// </summary>
		[DataMember]
		public GenderType? GenderType { get; set; }
		[DataMember]
		public PassengerType? PassengerType { get; set; }
		[DataMember]
		public string PassengerOrigin { get; set; }
		[DataMember]
		public string PassengerDestination { get; set; }
		[DataMember]
		public string FareClass { get; set; }
		/// <summary>
		/// SsrCodes is a list, so null and an empty list are distinct states.
		/// </summary>
		[DataMember]
		public List<string> SsrCodes { get; set; }
		[DataMember]
		public string TravelDocNo { get; set; }
		[DataMember]
		public bool? ApisComplete { get; set; }
		[DataMember]
		public bool? IsVerified { get; set; }
		[DataMember]
		public string PnlSeatNo { get; set; }
		[DataMember]
		public string SeatNo { get; set; }
		[DataMember]
		public int? SeatRowNo { get; set; }
		[DataMember]
		public bool? CheckedIn { get; set; }
		[DataMember]
		public CheckInType? CheckInLocation { get; set; }
		[DataMember]
		public bool? BP { get; set; }
		[DataMember]
		public bool? BT { get; set; }
		[DataMember]
		public Guid? BagID { get; set; }
		[DataMember]
		public string BagTagNo { get; set; }
		[DataMember]
		public string BagLicensePlateNo { get; set; }
		[DataMember]
		public bool? OB { get; set; }
		/// <summary>
		/// PreVetting and Vetting share the VetResult enum, while VettingSource uses VetSource;
		/// each may be null.
		/// </summary>
		[DataMember]
		public VetSource? VettingSource { get; set; }
		[DataMember]
		public VetResult? PreVetting { get; set; }
		[DataMember]
		public VetResult? Vetting { get; set; }
		[DataMember]
		public PassengerScreenStatus? ScreeningStatus { get; set; }
		[DataMember]
		public string BoardingPassOrigin { get; set; }
		[DataMember]
		public bool? SearchPastReservations { get; set; }
		[DataMember]
		public bool? IsDeleted { get; set; }
		/// <summary>
		/// Unlike every other member of this class, this is a plain bool: it cannot be null and
		/// stays false unless the caller sets it.
		/// </summary>
		[DataMember]
		public bool IncludeTravelDocVerification { get; set; }
	}
}
