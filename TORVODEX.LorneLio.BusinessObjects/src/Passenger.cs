using System;
using System.Text;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.PCM;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// A passenger on one flight segment, with its booking, identity, document, seat, bag,
	/// check-in, boarding, vetting and health-check state. Setters that go through ChangeProperty
	/// raise PropertyChanged, and the handlers wired in SubscribeToEvents turn those events into
	/// the Has...Changed flags.
	/// </summary>
	[Serializable]
	public class Passenger : TORVODEX.Shared.BOs.BaseObject
	{
		#region Fields
#region Passenger Information
		#region ID
		// Database:  Guid - Not Null - PK
		// XML:       @id
		private Guid _id;
		#endregion
		#region FlightID
		// Database:  Guid - Not Null
		// XML:       
		private Guid _flightID;
		#endregion
		#region FlightSegmentNo
		// Database:  TinyInt - Not Null
		// XML:       
		private byte _flightSegmentNo;
		#endregion
		#region Flight
		private FlightSegment _flight;
		#endregion
		#region TourOperator
		// Database:  VarChar(5) - Null
		//
		private string _tourOperator;
		#endregion
		#region TicketingOptionID
		// Database:  Guid - Not Null
		//
		private Guid _ticketingOptionID;
		#endregion
		#region ReservationID
		// Database:  Guid - Not Null
		// 
		private Guid _reservationID;
		#endregion
		#region Reservation
		private Reservation _reservation;
		#endregion
		#region ExternalPaxID
		// Database:  VarChar(500) - Null
		//
		// Alternate
		//
		private string _externalID;
		#endregion
		#region ExternalReservationID
		// Database:  VarChar(500) - Null
		//
		// Alternate
		//
		private string _externalReservationID;
		private string _externalJourneyID;
		#endregion
		#region ExternalIatciID
		// Database:  VarChar(50) - Null
		//
		// Alternate IATCI RES ID or ESTAP UCN
		//
		private string _externalIatciID;
		#endregion
		#region BookingNo
		// Database:  VarChar(10) - Null
		//
		private string _bookingNo;
		#endregion
		#region FreqFlyerID
		// Database:  Guid - Not Null
		//
		private Guid _freqFlyerID;
		#endregion
		#region UID
		// Database:  VarChar(25) - Null
		//
		private string _uid;
		#endregion
		#region PNR
		// Database:  VarChar(6) - Null
		//
		private string _pnr;
		#endregion
		#region Verified
		// Database: Bit - Null
		// Set to true if pax is:
		//	auto verified (iAPI, Vet 3 or 4)
		//	forced verified (Vet 1 - system override)
		//	from ADL feed
		//  verify for watchlist interactive vet inhibit outage
		//  verify for travel doc validation interactive DO NOT BOARD outage
		private bool _verified;
		#endregion
		#region RedressNo
		// Database:  VarChar(13) - Null
		// Format Range:  ^\w{0,13}$
		private string _redressNo;
		#endregion
		#region TravelerNo
		// Database:  VarChar(25) - Null
		// Format Range: ^\w{0,25}$
		private string _travelerNo;
		#endregion
		#region RedressNumbers
		// Database: XML(300) - Null
		// Format Range: n/a - ABC:123WXYZ>>XYZ:1232323
		private SerializableDictionary<string, string> _redressNumbers;
		#endregion
		#region KnownTravelerNumbers
		// Database: XML(500) - Null
		// Format Range: n/a - ABC:123WXYZ>>XYZ:1232323
		private SerializableDictionary<string, string> _knownTravelerNumbers;
		#endregion
		#region SeqNo
		// Database:  SmallInt - Not Null
		//
		private Int16 _seqNo;
		#endregion
		#region SecurityNo
		// Database:  VarChar(10) - Null
		//
		private string _securityNo;
		#endregion
		#region FacePhoto
		// Database:  VarBinary(MAX) - Null
		//
		private byte[] _facePhoto;
		#endregion
		#region IsChipFacePhoto
		private bool _isChipFacePhoto;
		#endregion
#endregion

#region PNL Name Information
		#region PnlReservation
		// Database:  VarChar(70) - Null
		//
		private string _pnlReservation;
		#endregion
		#region PnlName
		// Database:  VarChar(70) - Null
		//
		private string _pnlName;
		#endregion
		#region PnlGroupID
		// Database:  VarChar(5) - Null
		//
		private string _pnlGroupID;
		#endregion
		#region PnlLastName
		// Database:  VarChar(35) - Null
		//
		private string _pnlLastName;
		#endregion
		#region PnlFirstName
		// Database:  VarChar(35) - Null
		//
		private string _pnlFirstName;
		#endregion
		#region IsPnrLead
		// Database:  Bit - Not Null
		//
		private bool _isPnrLead;
		#endregion
#endregion

#region Passenger Data
		#region LastName
		// Database:  VarChar(35) - Null
		// Format Range:  ^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$
		private string _lastName;
		#endregion
		#region FirstName
		// Database:  VarChar(35) - Null
		// Format Range:  ^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$
		private string _firstName;
		#endregion
		#region MiddleName
		// Database:  VarChar(35) - Null
		// Format Range:  ^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$
		private string _middleName;
		#endregion
		#region BP LastName
		// Database:  VarChar(35) - Null
		// Format Range:  ^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$
		private string _bpLastName;
		#endregion
		#region BP FirstName
		// Database:  VarChar(35) - Null
		// Format Range:  ^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$
		private string _bpFirstName;
		#endregion
		#region DOB
		private DateTime? _dob;
		#endregion
		#region Type
		// Database:  Integer - Not Null
		private PassengerType _type;
		#endregion
		#region ParentID
		// Database: UniqueIdentifier - Default: 00000000-0000-0000-0000000000000000
		//
		private Guid _parentID;
		#endregion
		#region Gender
		// Database:  VarChar(1) - Null
		// Format Range:  ^\w{1,}$
		private string _gender;
		#endregion
		#region Weight
		// Database:  SmallInt - Not Null
		// Format Range:  ^\d{1,}$
		private Int16 _weight;
		#endregion
		#region Nationality
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _nationality;
		#endregion
		#region Residence
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _residence;
		#endregion
		#region Origin
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _origin;
		#endregion
		#region Destination
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _destination;
		#endregion
		#region Clearance
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _clearance;
		#endregion
		#region ConnectingFlightBooking
		private PassengerJourney _connectingFlightBooking;
		#endregion
		#region OntoFlight1
		private FlightItinerary _ontoFlight1;
		#endregion
		#region OntoFlight2
		private FlightItinerary _ontoFlight2;
		#endregion
		#region HomeAddress
		private Address _homeAddress;
		#endregion
		#region InTransit
		// Database:  Bit - Not Null
		private bool _inTransit;
		#endregion
		#region DestinationAddress
		private Address _destinationAddress;
		#endregion
		#region TravelDocument1
		private TravelDocument _travelDocument1;
		#endregion
		#region TravelDocument2
		private TravelDocument _travelDocument2;
		#endregion
		#region AdditionalTravelDocument1
		private TravelDocument _additionalTravelDocument1;
		#endregion
		#region AdditionalTravelDocument2
		private TravelDocument _additionalTravelDocument2;
		#endregion
		#region IsTravelDocScanned
		private bool? _isTravelDocScanned;
		#endregion
		#region TimaticResult
		private TimaticLog _timaticResult;
		#endregion
		#region Biometrics
		private PassengerBiometrics _biometrics;
		#endregion
		#region TravelCategoryID
		// Database:  Guid - Null
		//
		private Guid _travelCategoryID;
		#endregion
		#region TravelCategory
		private PassengerTravelCategory _travelCategory;
		#endregion
		#region TravelCategoryCode
		private string _travelCategoryCode;
		#endregion
		#region OfacCodeID
		// Database:  Guid - Null
		//
		private Guid _ofacCodeID;
		#endregion
		#region OfacCode
		private OfacCode _ofacCode;
		#endregion
		#region TicketNo
		// Database:  VarChar(20) - Null
		// Format Range:  ^\w{0,20}$
		private string _ticketNo;
		#endregion
		#region TicketCurrencyCode
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _ticketCurrencyCode;
		#endregion
		#region FareClass
		// Database:  Char(3) - Null
		//
		private string _fareClass;
		#endregion
		#region FreqFlyerCarrierCode
		// Database:  Char(3) - Null
		// Format Range:  ^[a-zA-Z]{3}$
		private string _freqFlyerCarrierCode;
		#endregion
		#region PnlFreqFlyerNo
		// Database:  VarChar(20) - Null
		// Format Range:  ^\w{0,20}$
		private string _pnlFreqFlyerNo;
		#endregion
		#region FreqFlyerNo
		// Database:  VarChar(20) - Null
		// Format Range:  ^\w{0,20}$
		private string _freqFlyerNo;
		#endregion
		#region FreqFlyerStatus
		// Database:  VarChar(30) - Null
		// Format Range:  ^\w{0,30}$
		private string _freqFlyerStatus;
		#endregion
		#region PnlSeat
		// Database:  Char(4) - Null
		// Format Range:  ^(\d{1,3})([A-Z]{1})?$
		private string _pnlSeat;
		#endregion
		#region AutoAssignedSeat
		// Database: Char(4) - Null
		// Format Range:  ^(\d{1,3})([A-Z]{1})?$
		private string _autoAssignedSeat;
		#endregion
		#region AutoAssignedSeatTimestampUTC
		// Database: UTCDateTime - Null
		//
		private DateTime? _autoAssignedSeatTimestampUTC;
		#endregion
		#region TempSeat
		// Database:  Char(4) - Null
		// Format Range:  ^(\d{1,3})([A-Z]{1})?$
		private string _tempSeat;
		#endregion
		#region TempSeatSelectedTimestampUTC
		// Database: UTCDateTime - Null
		//
		private DateTime? _tempSeatSelectedTimestampUTC;
		#endregion
		#region TempSeatExpiryTimestampUTC
		// Database: UTCDateTime - Null
		//
		private DateTime? _tempSeatExpiryTimestampUTC;
		#endregion
		#region Seat
		// Database:  Char(4) - Null
		// Format Range:  ^(\d{1,3})([A-Z]{1})?$
		private string _seat;
		#endregion
		#region SeatingZone
		// Database: Char(1) - Null
		// Format Range:  ^\w{0,1}$
		private string _seatingZone;
		#endregion
		#region SSRs Collection
		private SSRs _ssrs;
		#endregion
		#region SSR Codes List
		// Database:  VarChar(60) - Null
		// Format Range:  ^,{1}([a-zA-Z]{3,4}){1}/^
		private string _ssr;
		#endregion
		#region ApisComplete
		// Database:  Bit - Not Null
		//
		private bool _apisComplete;
		#endregion
		#region CheckInGroup
		// Database:  VarChar(5) - Null
		//
		private string _checkInGroup;
		#endregion
		#region CheckedIn
		// Database:  Bit - Not Null
		//
		private bool _checkedIn;
		#endregion
		#region CheckInLocation
		// Database:  Integer - Not Null
		//
		private CheckInType _checkInLocation;
		#endregion
		#region CheckInTimestamp
		// Database: LocalizedDateTime (DateTime) - Null
		//
		private DateTime? _checkInTimestamp;
		#endregion
		#region CheckInSeqNo
		private int _checkInSeqNo;
		#endregion
		#region BP
		// Database:  Bit - Not Null
		//
		private bool _bp;
		#endregion
		#region BpIssueLocation
		// Database:  Integer - Not Null
		//
		private CheckInType _bpIssueLocation;
		#endregion
		#region BpIssueTimestamp
		// Database: LocalizedDateTime (DateTime) - Null
		//
		private DateTime? _bpIssueTimestamp;
		#endregion
		#region BpPrintCount
		// Database:  TinyInt - Not Null
		//
		private byte _bpPrintCount;
		#endregion
		#region BCBP
		// This barcode gets printed end of day after on a white board pass
		private string _bcbp;
		#endregion
		#region BTPs
		// 
		private List<string> _btps;
		#endregion
		#region CP
		// Coach Pass
		private string _cp;
		#endregion
		#region BT
		// Database:  Bit - Not Null
		//
		private bool _bt;
		#endregion
		#region BagCount
		// Database:  Integer - Not Null
		//
		private int _bagCount;
		#endregion
		#region Ancillaries
		// Database: * - Null
		private PassengerAncillary _ancillaries;
		#endregion
		#region AncillaryRemarks
		// Database: VarChar (500) - Null
		// 
		private string _ancillaryRemarks;
		#endregion
		#region AncillaryPaymentCode
		// Database: Numeric (6) - Null
		//
		private string _ancillaryPaymentCode;
		#endregion
		#region Vouchers
		// Database: Collection <* - N/A - N/A
		private PassengerVouchers _vouchers;
		#endregion
		#region OB
		// Database:  Bit - Not Null
		//
		private bool _ob;
		#endregion
		#region OBTimestamp
		// Database: LocalizedDateTime (DateTime) - Null
		//
		private DateTime? _obTimestamp;
		#endregion
		#region OBSeqNo
		private int _obSeqNo;
		#endregion
		#region SecurityTransactions
		// Database: Collection<*> – N/A – N/A
		private PassengerSecurityTransactions _securityTransactions;
		#endregion
		#region WatchlistMatches
		private WatchlistMatches _watchlistMatches;
		#endregion
		#region HealthCheckVaccinationStatus
		// Database:  Integer - Not Null
		//
		private HealthCheckVaccinationStatus _healthCheckVaccinationStatus;
		#endregion
		#region HealthCheckVaccinationVerificationStatus
		// Database:  Integer - Not Null
		//
		public HealthCheckVaccinationVerificationStatus _healthCheckVaccinationVerificationStatus;
		#endregion
		#region HealthCheckTestResult
		// Database:  Integer - Not Null
		//
		private HealthCheckTestResult _healthCheckTestResult;
		#endregion
		#region HealthCheckVaccinationVerificationStatus
		// Database: Integer - Not Null
		//
		public HealthCheckTestVerificationStatus _healthCheckTestVerificationStatus;
		#endregion
		#region HealthCheckTransactions
		private PassengerHealthCheckTransactions _healthCheckTransactions;
		#endregion
		#region ScreeningStatus
		// Database:  Integer - Not Null
		//
		private PassengerScreenStatus _screeningStatus;
		#endregion
		#region ScreeningRemarks
		// Database:  VarChar(250) - Null
		//
		private string _screeningRemarks;
		#endregion
		#region BlacklistPassengerID
		// Database:  Guid - Not Null
		//
		private Guid _blacklistPassengerID;
		#endregion
		#region ReturnFlightNo
		// Database:  VarChar(7) - Null
		// Format Range:  ^[a-zA-Z0-9]{2}[0-9]{1,6}[a-zA-Z0-9]{0,1}$
		private string _returnFlightNo;
		#endregion
		#region ReturnFlightDate
		// Database: LocalizedDateTime (DateTime) - Null
		//
		private DateTime? _returnFlightDate;
		#endregion
		#region Telephone
		// Database:  VarChar(20) - Null
		// ^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$
		private string _telephone;
		#endregion
		#region Telephone2
		// Database:  VarChar(20) - Null
		// ^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$
		private string _telephone2;
		#endregion
		#region Email
		// Database:  VarChar(100) - Null
		//
		// ^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)$
		private string _email;
		#endregion
		#region IsContactDetailsUnavailable
		// Database:  Bit - Not Null
		//
		private bool _isContactDetailsUnavailable;
		#endregion
		#region NotificationOption
		// Database:  Integer - Not Null
		//
		private AlertNotificationOption _notificationOption;
		#endregion
		#region IsContactTracingSent
		// Database:  Bit - Not Null
		//
		private bool _isContactTracingSent;
		#endregion
		#region Signature
		// Database: VarBinary (MAX) - Null
		//
		private byte[] _signature;
		#endregion
		#region ReservationRemarks
		// Database:  VarChar(4000) - Null
		//
		private string _reservationRemarks;
		#endregion
		#region Remarks
		// Database:  VarChar(500) - Null
		//
		private string _remarks;
		#endregion
		#region PaxCustomData
		// Database:  Xml (*) - N/A
		// 
		private string _paxCustomData;
		#endregion
		#region TransferPassengerID
		// Database: Guid - Not Null
		//
		private Guid _transferPassengerID;
		#endregion
		#region IntoConnectingPassengerID
		// Database: Guid - Not Null
		//
		private Guid _intoConnectingPassengerID;
		#endregion
		#region IsUpdatedByAdl
		// Database:  Bit - Not Null
		// Set to - True if ADL updates gender, TD or record doesn't exist
		private bool _isUpdatedByAdl;
		#endregion
		#region IsDeleted
		// Database:  TinyInt - Not Null
		// 0 = No
		// 1 = Yes
		private bool _isDeleted;
		#endregion
		#region CheckInUser
		// Database: VarChar (50) - Null
		//
		private string _checkInUsername;
		#endregion
		#region BaggageUser
		private string _baggageUsername;
		#endregion
		#region Username
		// Database: VarChar (50) - Null
		//
		private string _username;
		#endregion
		#region Infants
		private Passengers _infants;
		#endregion
		#region Children
		private Passengers _children;
		#endregion
		#region Flags
		private bool _hasNameChanged;
		private bool _hasApiInfoChanged;
		private bool _hasTimaticInfoChanged;
		private bool _hasHealthCheckAttestationChanged;
		private bool _hasContactDetailsChanged;
		private string _errorMessage;
		#endregion
#endregion
		#endregion
		#region Constructors
		public Passenger()
		{
			// Passenger Information
			_id = Guid.Empty;
			_flightID = Guid.Empty;
			_flightSegmentNo = 0;
			_flight = null;
			_tourOperator = string.Empty;
			_ticketingOptionID = Guid.Empty;
			_reservationID = Guid.Empty;
			_reservation = null;
			_externalID = string.Empty;
			_externalReservationID = string.Empty;
			_externalJourneyID = string.Empty;
			_externalIatciID = string.Empty;
			_bookingNo = string.Empty;
			_freqFlyerID = Guid.Empty;
			_uid = string.Empty;
			_pnr = string.Empty;
			_verified = false;
			_redressNo = string.Empty;
			_travelerNo = string.Empty;
			_redressNumbers = new SerializableDictionary<string, string>();
			_knownTravelerNumbers = new SerializableDictionary<string, string>();
			_seqNo = 0;
			_securityNo = string.Empty;
			_facePhoto = null;
			_isChipFacePhoto = false;

			// PNL Name Information
			_pnlReservation = string.Empty;
			_pnlName = string.Empty;
			_pnlGroupID = string.Empty;
			_pnlLastName = string.Empty;
			_pnlFirstName = string.Empty;
			_isPnrLead = false;

			// Passenger Data
			_lastName = string.Empty;
			_firstName = string.Empty;
			_middleName = string.Empty;
			_bpLastName = string.Empty;
			_bpFirstName = string.Empty;
			_dob = null;
			_type = PassengerType.NotSet;
			_parentID = Guid.Empty;
			_gender = string.Empty;
			_weight = 0;
			_nationality = string.Empty;
			_residence = string.Empty;
			_origin = string.Empty;
			_destination = string.Empty;
			_clearance = string.Empty;
			_connectingFlightBooking = null;
			_ontoFlight1 = new FlightItinerary();
			_ontoFlight2 = new FlightItinerary();
			_homeAddress = new Address();
			_inTransit = false;
			_destinationAddress = new Address();
			_travelDocument1 = new TravelDocument(TravelDocumentOwnerType.Passenger, 1);
			_travelDocument2 = new TravelDocument(TravelDocumentOwnerType.Passenger, 2);
			_additionalTravelDocument1 = new TravelDocument(TravelDocumentOwnerType.Passenger, 3)
			{
				IsAdditionalDocument = true
			};
			_additionalTravelDocument2 = new TravelDocument(TravelDocumentOwnerType.Passenger, 4)
			{
				IsAdditionalDocument = true
			};
			_isTravelDocScanned = null;
			_timaticResult = null;
			_biometrics = null;
			_travelCategoryID = Guid.Empty;
			_travelCategory = null;
			_travelCategoryCode = string.Empty;
			_ofacCodeID = Guid.Empty;
			_ofacCode = null;
			_ticketNo = string.Empty;
			_ticketCurrencyCode = string.Empty;
			_fareClass = string.Empty;
			_freqFlyerCarrierCode = string.Empty;
			_pnlFreqFlyerNo = string.Empty;
			_freqFlyerNo = string.Empty;
			_freqFlyerStatus = string.Empty;
			_ssrs = new SSRs();
			_ssr = string.Empty;
			_pnlSeat = string.Empty;
			_autoAssignedSeat = string.Empty;
			_autoAssignedSeatTimestampUTC = null;
			_tempSeat = string.Empty;
			_tempSeatSelectedTimestampUTC = null;
			_tempSeatExpiryTimestampUTC = null;
			_seat = string.Empty;
			_seatingZone = string.Empty;
			_apisComplete = false;
			_checkInGroup = string.Empty;
			_checkedIn = false;
			_checkInLocation = CheckInType.NotSet;
			_checkInTimestamp = null;
			_checkInSeqNo = 0;
			_bp = false;
			_bpIssueLocation = CheckInType.NotSet;
			_bpIssueTimestamp = null;
			_bpPrintCount = 0;
			_bcbp = string.Empty;
			_btps = new List<string>();
			_cp = string.Empty;
			_bt = false;
			_bagCount = 0;
			_ancillaries = null;
			_ancillaryRemarks = string.Empty;
			_ancillaryPaymentCode = string.Empty;
			_vouchers = new PassengerVouchers();
			_ob = false;
			_obTimestamp = null;
			_obSeqNo = 0;
			_securityTransactions = new PassengerSecurityTransactions();
			_watchlistMatches = null;
			_healthCheckVaccinationStatus = HealthCheckVaccinationStatus.NotSet;
			_healthCheckVaccinationVerificationStatus = HealthCheckVaccinationVerificationStatus.NotSet;
			_healthCheckTestResult = HealthCheckTestResult.NotSet;
			_healthCheckTestVerificationStatus = HealthCheckTestVerificationStatus.NotSet;
			_healthCheckTransactions = new PassengerHealthCheckTransactions();
			_screeningStatus = PassengerScreenStatus.NotSet;
			_screeningRemarks = string.Empty;
			_blacklistPassengerID = Guid.Empty;
			_returnFlightNo = string.Empty;
			_returnFlightDate = null;
			_telephone = string.Empty;
			_telephone2 = string.Empty;
			_email = string.Empty;
			_isContactDetailsUnavailable = false;
			_notificationOption = AlertNotificationOption.None;
			_isContactTracingSent = false;
			_signature = null;
			_reservationRemarks = string.Empty;
			_remarks = string.Empty;
			_paxCustomData = string.Empty;
			_transferPassengerID = Guid.Empty;
			_intoConnectingPassengerID = Guid.Empty;
			_isUpdatedByAdl = false;
			_isDeleted = false;
			_checkInUsername = string.Empty;
			_baggageUsername = string.Empty;
			_username = string.Empty;
			_infants = new Passengers();
			_children = new Passengers();
			_hasNameChanged = false;
			_hasApiInfoChanged = false;
			_hasTimaticInfoChanged = false;
			_hasHealthCheckAttestationChanged = false;
			_hasContactDetailsChanged = false;
			_errorMessage = string.Empty;

			SubscribeToEvents();
		}
		#endregion

		/// <summary>
		/// Guards SubscribeToEvents so each handler is attached only once. Calling it twice without
		/// the flag would attach every handler twice.
		/// </summary>
		private bool EventsSubscribed = false;
		private void SubscribeToEvents()
		{
			if (EventsSubscribed == true)
			{
				return;
			}

			EventsSubscribed = true;

			// The handlers below only set change flags. Order does not matter, because none of
			// them reads a flag another one sets.
			PropertyChanged += PassengerName_PropertyChanged;
			PropertyChanged += PassengerInfo_PropertyChanged;
			PropertyChanged += TimaticInfo_PropertyChanged;
			PropertyChanged += HealthCheckAttestationStatus_PropertyChanged;
			PropertyChanged += ContactDetails_PropertyChanged;
		}

		#region ValidationRules Methods
		protected override List<TORVODEX.Shared.BOs.ValidationRule> CreateValidationRules()
		{
			var rules = base.CreateValidationRules();

			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("LastName", "Last Name is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidLastName)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("FirstName", "First Name is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFirstName)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("MiddleName", "Middle Name is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidMiddleName)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("PNR", "PNR is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidPNR)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("RedressNo", "Redress No. is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRedressNo)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("SecurityNo", "Security No. is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSecurityNo)));
			rules.Add(new TORVODEX.Shared.BOs.SimpleValidationRule("TravelerNo", "Traveler No. is invalid", new TORVODEX.Shared.BOs.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTravelerNo)));

			return rules;
		}

		public bool IsValidLastName()
		{
			// Letters, optionally joined by a single apostrophe, hyphen or space. "O'NEIL" and
			// "SMITH-JONES" pass, "SMITH--JONES" and a trailing space fail. An empty name fails.
			return Regex.IsMatch(_lastName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
		}

		public bool IsValidFirstName()
		{
			return Regex.IsMatch(_firstName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
		}

		public bool IsValidMiddleName()
		{
			// Same pattern as the other names, but the whole group is optional, so an empty middle
			// name passes.
			return Regex.IsMatch(_middleName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
		}

		public bool IsValidPNR()
		{
			// Zero to six letters or digits, so an empty PNR is valid.
			return Regex.IsMatch(_pnr, @"^([a-zA-Z\d]{0,6})$");
		}

		public bool IsValidRedressNo()
		{
			// Zero to 13 word characters. Empty is valid, and so are underscores, since \w
			// includes them.
			return Regex.IsMatch(_redressNo, @"^\w{0,13}$");
		}

		public bool IsValidSecurityNo()
		{
			return Regex.IsMatch(_securityNo, @"^\w{0,10}$");
		}

		public bool IsValidTravelerNo()
		{
			return Regex.IsMatch(_travelerNo, @"^\w{0,25}$");
		}

		public bool IsValidEmail()
		{
			return Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)$");
		}

		public bool IsValidTelephone()
		{
			// An empty number counts as valid here, so callers that need a number present must
			// check HasContactDetails as well.
			return string.IsNullOrEmpty(_telephone) || Regex.IsMatch(_telephone, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}

		public bool IsValidTelephone2()
		{
			return string.IsNullOrEmpty(_telephone2) || Regex.IsMatch(_telephone2, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}
		#endregion

		#region Properties
#region Passenger Information
		#region ID (Guid) - Not Null - PK
		/// <summary>
		/// Get or sets the passenger's ID
		/// </summary>
		/// <value>Guid</value>		
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}
		#endregion
		#region FlightID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's FlightID
		/// </summary>
		/// <value>Guid</value>		
		public Guid FlightID
		{
			get { return _flightID; }
			set { ChangeProperty("FlightID", ref _flightID, value); }
		}
		#endregion
		#region FlightSegmentNo (Byte) - Not Null
		/// <summary>
		/// Get or sets the passenger's FlightSegmentNo
		/// </summary>
		/// <value>Byte</value>		
		public byte FlightSegmentNo
		{
			get { return _flightSegmentNo; }
			set { ChangeProperty("FlightSegmentNo", ref _flightSegmentNo, value); }
		}
		#endregion
		#region Flight (FlightSegment)
		/// <summary>
		/// Get or sets the passenger's FlightIDSegment
		/// </summary>
		/// <value>FlightSegment</value>		
		public FlightSegment Flight
		{
			get { return _flight; }
			set { _flight = value; }
		}
		#endregion
		#region TourOperator (String) - Null
		/// <summary>
		/// Get or sets the passenger's TourOperator
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string TourOperator
		{
			get { return _tourOperator; }
			set { ChangeProperty("TourOperator", ref _tourOperator, FormatString(value, true, 5)); }
		}
		#endregion
		#region TicketingOptionID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's TicketingOptionEntryID
		/// </summary>
		/// <value>Guid</value>		
		[AuditTrail]
		public Guid TicketingOptionID
		{
			get { return _ticketingOptionID; }
			set { ChangeProperty("TicketingOptionID", ref _ticketingOptionID, value); }
		}
		#endregion
		#region ReservationID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's ReservationID
		/// </summary>
		/// <value>Guid</value>		
		public Guid ReservationID
		{
			get { return _reservationID; }
			set { ChangeProperty("ReservationID", ref _reservationID, value); }
		}
		#endregion
		#region Reservation (Reservation)
		/// <summary>
		/// Get or sets the passenger's Reservation
		/// </summary>
		/// <value>Reservation</value>		
		public Reservation Reservation
		{
			get { return _reservation; }
			set { _reservation = value; }
		}
		#endregion
		#region ExternalPaxID (String) - Null / Alternate
		/// <summary>
		/// Get or sets the passenger's ExternalPaxID
		/// </summary>
		/// <value>String</value>
		/// <remarks>Alternate</remarks>
		public string ExternalID
		{
			get { return _externalID; }
			set { ChangeProperty("ExternalID", ref _externalID, FormatString(value, false, 500)); }
		}
		#endregion
		#region ExternalReservationID (String) - Null / Alternate
		/// <summary>
		/// Get or sets the passenger's ExternalReservationID
		/// </summary>
		/// <value>String</value>
		/// <remarks>Alternate</remarks>
		public string ExternalReservationID
		{
			get { return _externalReservationID; }
			set { ChangeProperty("ExternalReservationID", ref _externalReservationID, FormatString(value, false, 500)); }
		}
		#endregion
		#region ExternalJourneyID (String) - Null / Alternate
		/// <summary>
		/// Get or sets the passenger's ExternalJourneyID
		/// </summary>
		/// <value>String</value>
		/// <remarks>Alternate</remarks>
		public string ExternalJourneyID
		{
			get { return _externalJourneyID; }
			set { ChangeProperty("ExternalJourneyID", ref _externalJourneyID, FormatString(value, false, 500)); }
		}
		#endregion
		#region ExternalIatciID (String) - Null / Alternate
		/// <summary>
		/// Get or sets the passenger's ExternalIatciID
		/// </summary>
		/// <value>String</value>
		/// <remarks>Alternate IATCI RES ID or ESTAP UCN</remarks>
		public string ExternalIatciID
		{
			get { return _externalIatciID; }
			set { ChangeProperty("ExternalIatciID", ref _externalIatciID, FormatString(value, false, 50)); }
		}
		#endregion
		#region BookingNo (String) - Null
		/// <summary>
		/// Get or sets the passenger's BookingNo
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string BookingNo
		{
			get { return _bookingNo; }
			set { ChangeProperty("BookingNo", ref _bookingNo, FormatString(value, true, 10)); }
		}
		#endregion
		#region FreqFlyerID (Guid) - Null / PK
		/// <summary>
		/// Get or sets the passenger's FreqFlyerID
		/// </summary>
		/// <value>Guid</value>
		/// <remarks>PK</remarks>
		[AuditTrail]
		public Guid FreqFlyerID
		{
			get { return _freqFlyerID; }
			set { ChangeProperty("FreqFlyerID", ref _freqFlyerID, value); }
		}
		#endregion
		#region UID (String) - Null
		/// <summary>
		/// Get or sets the passenger's UID
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string UID
		{
			get { return _uid; }
			set { ChangeProperty("UID", ref _uid, FormatString(value, true, 25)); }
		}
		#endregion
		#region PNR (String) - Null
		/// <summary>
		/// Get or sets the passenger's PNR
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PNR
		{
			get { return _pnr; }
			set { ChangeProperty("PNR", ref _pnr, FormatString(value, true, 6)); }
		}
		#endregion
		#region Verified (Boolean) - Not Null
		/// <summary>
		/// Get or sets whether the passenger's verified manually, via iAPI (Vet 3 or 4), forced Vet 1 or ADL passenger
		/// </summary>
		/// <value>Boolean</value>
		[AuditTrail]
		public bool Verified
		{
			get { return _verified; }
			set { ChangeProperty("Verified", ref _verified, value); }
		}
		#endregion
		#region RedressNo (String) - Null
		/// <summary>
		/// Get or sets the passenger's RedressNo
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string RedressNo
		{
			get { return _redressNo; }
			set 
			{
				// The formatted value is stored first. The next line reads it back through the
				// getter, so the dictionary receives the trimmed, length-limited value rather than
				// the raw input.
				ChangeProperty("RedressNo", ref _redressNo, FormatString(value, true, 13));
				// Keeps the single RedressNo field mirrored into RedressNumbers under the "USA"
				// key. Setting RedressNo to empty removes that key, or resets the dictionary when
				// it was already empty.
				SetRedressNo("USA", RedressNo);
			}
		}
		#endregion
		#region RedressNumbers (SerializableDictionary<string, string>) - Null
		public SerializableDictionary<string, string> RedressNumbers
		{
			get { return _redressNumbers; }
			set { ChangeProperty("RedressNumbers", ref _redressNumbers, value); }
		}

		public bool HasRedressNumbers
		{
			get { return _redressNumbers != null && _redressNumbers.Count > 0; }
		}

		public string FormattedRedressNumbers
		{
			get
			{
				string formattedRedressNumbers = string.Empty;

				if (!HasRedressNumbers)
				{
					return string.Empty;
				}

				foreach (var countryCode in RedressNumbers.Keys)
				{
					// Builds "CODE:NUMBER>>" for each entry. For example {USA:123, CAN:456}
					// becomes "USA:123>>CAN:456>>" before the trailing separator is trimmed.
					formattedRedressNumbers = string.Format("{0}{1}:{2}{3}", formattedRedressNumbers, countryCode, RedressNumbers[countryCode], ">>");
				}

				return formattedRedressNumbers.TrimEnd('>');
			}
		}
		#endregion
		#region TravelerNo (String) - Null
		/// <summary>
		/// Get or sets the passenger's TravelerNo
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string TravelerNo
		{
			get { return _travelerNo; }
			set 
			{ 
				ChangeProperty("TravelerNo", ref _travelerNo, FormatString(value, true, 25));
				// Mirrors the single TravelerNo field into KnownTravelerNumbers under "USA", the
				// same way RedressNo feeds RedressNumbers.
				SetKnownTravelerNo("USA", TravelerNo);
			}
		}
		#endregion
		#region KnownTravelerNumbers (SerializableDictionary<string, string>) - Null
		public SerializableDictionary<string, string> KnownTravelerNumbers
		{
			get { return _knownTravelerNumbers; }
			set { ChangeProperty("KnownTravelerNumbers", ref _knownTravelerNumbers, value); }
		}

		public bool HasKnownTravelerNumbers
		{
			get { return _knownTravelerNumbers != null && _knownTravelerNumbers.Count > 0; }
		}

		public string FormattedKnownTravelerNumbers
		{
			get
			{
				string formattedKnownTravelerNumbers = string.Empty;

				if (!HasKnownTravelerNumbers)
				{
					return string.Empty;
				}

				foreach (var countryCode in KnownTravelerNumbers.Keys)
				{
					// Same "CODE:NUMBER>>" layout as FormattedRedressNumbers. For example
					// {USA:KT1} gives "USA:KT1".
					formattedKnownTravelerNumbers = string.Format("{0}{1}:{2}{3}", formattedKnownTravelerNumbers, countryCode, KnownTravelerNumbers[countryCode], ">>");
				}

				return formattedKnownTravelerNumbers.TrimEnd('>');
			}
		}
		#endregion
		#region SeqNo (Int16) - Not Null
		/// <summary>
		/// Get or sets the passenger's SeqNo
		/// </summary>
		/// <value>Int16</value>
		[AuditTrail]
		public Int16 SeqNo
		{
			get { return _seqNo; }
			set { ChangeProperty("SeqNo", ref _seqNo, value); }
		}
		#endregion
		#region SecurityNo (String) - Null
		/// <summary>
		/// Get or sets the passenger's SecurityNo
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string SecurityNo
		{
			get { return _securityNo; }
			set { ChangeProperty("SecurityNo", ref _securityNo, FormatString(value, true, 10)); }
		}
		#endregion
		#region FacePhoto (Byte Array) - Null
		/// <summary>
		/// Get or sets the passenger's FacePhoto
		/// 
		/// Note: FacePhoto gets sent as a file, not as part of the XML
		/// </summary>
		/// <value>Byte Array</value>
		[XmlIgnore()]
		public byte[] FacePhoto
		{
			get { return _facePhoto; }
			set { ChangeProperty("FacePhoto", ref _facePhoto, value); }
		}

		public bool HasFacePhoto
		{
			get { return _facePhoto != null; }
		}
		#endregion
		#region IsChipFacePhoto (Boolean)
		/// <summary>
		/// Get or sets whether the passenger's has a face photo that's from a travel document chip
		/// </summary>
		/// <value>Boolean</value>
		public bool IsChipFacePhoto
		{
			get { return _isChipFacePhoto; }
			set { ChangeProperty("IsChipFacePhoto", ref _isChipFacePhoto, value); }
		}
		#endregion
#endregion

#region PNL Name Information
		#region PnlReservation (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlReservation
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PnlReservation
		{
			get { return _pnlReservation; }
			set { ChangeProperty("PnlReservation", ref _pnlReservation, FormatString(value, true, 70)); }
		}
		#endregion
		#region PnlName (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PnlName
		{
			get { return _pnlName; }
			set { ChangeProperty("PnlName", ref _pnlName, FormatString(value, true, 70)); }
		}
		#endregion
		#region PnlGroupID (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlGroupID
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string PnlGroupID
		{
			get { return _pnlGroupID; }
			set { ChangeProperty("PnlGroupID", ref _pnlGroupID, FormatString(value, true, 5));}
		}
		#endregion
		#region PnlLastName (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlLastName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PnlLastName
		{
			get { return _pnlLastName; }
			set { ChangeProperty("PnlLastName", ref _pnlLastName, FormatString(value, true, 35)); }
		}
		#endregion
		#region PnlFirstName (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlFirstName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PnlFirstName
		{
			get { return _pnlFirstName; }
			set { ChangeProperty("PnlFirstName", ref _pnlFirstName, FormatString(value, true, 35)); }
		}

		public string PnlLastNameFirstName
		{
			get
			{
				if (!string.IsNullOrEmpty(PnlLastName) && !string.IsNullOrEmpty(PnlFirstName))
				{
					// Used for the PNL name layout, "LAST / FIRST". With no first name only the
					// last name is returned.
					return string.Format("{0} / {1}", PnlLastName, PnlFirstName).Trim();
				}
				else
				{
					return PnlLastName;
				}
			}
		}
		#endregion
		#region IsPnrLead (Boolean)
		/// <summary>
		/// Get or sets the passenger's IsPnrLead
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public bool IsPnrLead
		{
			get { return _isPnrLead; }
			set {ChangeProperty("IsPnrLead", ref _isPnrLead, value);}
		}
		#endregion
#endregion

#region Passenger Data
		#region LastName (String) - Null
		/// <summary>
		/// Get or sets the passenger's LastName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string LastName
		{
			get { return _lastName; }
			set { ChangeProperty("LastName", ref _lastName, FormatString(value, true, 35)); }
		}
		#endregion
		#region FirstName (String) - Null
		/// <summary>
		/// Get or sets the passenger's FirstName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string FirstName
		{
			get { return _firstName; }
			set { ChangeProperty("FirstName", ref _firstName, FormatString(value, true, 35)); }
		}
		#endregion
		#region MiddleName (String) - Null
		/// <summary>
		/// Get or sets the passenger's MiddleName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string MiddleName
		{
			get { return _middleName; }
			set { ChangeProperty("MiddleName", ref _middleName, FormatString(value, true, 35)); }
		}

		public string FullName
		{
			get
			{
				if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
				{
					// Prefers the manifested name, falls back to the PNL name, and finally returns
					// LastName alone, which may be empty. Trim removes the trailing space when
					// MiddleName is empty.
					return string.Format("{0}, {1} {2}", LastName, FirstName, MiddleName).Trim();
				}
				else if (!string.IsNullOrEmpty(PnlLastName) && !string.IsNullOrEmpty(PnlFirstName))
				{
					return string.Format("{0}, {1}", PnlLastName, PnlFirstName).Trim();
				}
				else
				{
					return LastName;
				}
			}
		}

		public string FirstNameLastName
		{

			get
			{
					return string.Format("{0} {1}", FirstName, LastName).Trim();
			
			}
		}

		public string LastNameFirstName
		{
			
			get
			{
				if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
				{
					return string.Format("{0} / {1}", LastName, FirstName).Trim();
				}
				else
				{
					return LastName;
				}
			}
		}

		public string LastNameFirstNameMiddleName
		{

			get
			{
				if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
				{
					return string.Format("{0} / {1} {2}", LastName, FirstName, MiddleName).Trim();
				}
				else
				{
					return LastName;
				}
			}
		}

		public string FirstNameMiddleNameLastName
		{

			get
			{
				// The first and middle names are joined first so an empty middle name leaves no
				// double space. For example "JOHN", "", "SMITH" gives "JOHN / SMITH".
				var firstAndMiddleName = string.Format("{0} {1}", FirstName, MiddleName).Trim();
				return string.Format("{0} / {1}", firstAndMiddleName, LastName).Trim();
			}
		}

		#endregion
		#region BP LastName (String) - Null
		/// <summary>
		/// Get or sets the passenger's BP LastName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string BpLastName
		{
			get { return _bpLastName; }
			set { ChangeProperty("BpLastName", ref _bpLastName, FormatString(value, true, 35)); }
		}
		#endregion
		#region BP FirstName (String) - Null
		/// <summary>
		/// Get or sets the passenger's BP FirstName
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string BpFirstName
		{
			get { return _bpFirstName; }
			set { ChangeProperty("BpFirstName", ref _bpFirstName, FormatString(value, true, 35)); }
		}
		#endregion
		#region DOB (LocalizedDateTime) - Null
		/// <summary>
		/// Get or sets the passenger's DOB
		/// </summary>
		/// <value>DateTime (Nullable)</value>
		[AuditTrail]
		public DateTime? DOB
		{
			get { return _dob; }
			set { ChangeProperty("DOB", ref _dob, value); }
		}

		public string Age
		{
			get 
			{
				// -1 marks "no age". Age is returned as a string, and it is empty when DOB is
				// missing or the computed difference is negative.
				int age = -1;

				if (DOB.HasValue)
				{
					// Counted against today's date, so the value changes over time without any
					// property being set.
					age = Conversion.YearsDifference(DOB, DateTime.Today);
				}

				if (age > -1)
				{
					return age.ToString();
				}
				else
				{
					return string.Empty;
				}
			}
		}
		#endregion
		#region Type (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's Type
		/// </summary>
		/// <value>Int16</value>
		[AuditTrail]
		public PassengerType Type
		{
			get { return _type; }
			set { ChangeProperty("Type", ref _type, value); }
		}

		public string TypeDescription
		{
			get
			{
				string description = string.Empty;

				if (_type == PassengerType.Adult)
				{
					description = "Adult";
				}
				else if (_type == PassengerType.Child)
				{
					description = "Child";
				}
				else if (_type == PassengerType.Infant)
				{
					description = "Infant";
				}

				return description;
			}
		}
		#endregion
		#region ParentID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's ParentID
		/// </summary>
		/// <value>Guid</value>		
		[AuditTrail]
		public Guid ParentID
		{
			get { return _parentID; }
			set { ChangeProperty("ParentID", ref _parentID, value); }
		}

		public bool HasParent
		{
			get { return _parentID != Guid.Empty; }
		}
		#endregion
		#region Gender (String) - Null
		/// <summary>
		/// Get or sets the passenger's Gender
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Gender
		{
			get { return _gender; }
			set { ChangeProperty("Gender", ref _gender, FormatString(value, true, 1)); }
		}
		#endregion
		#region Weight (Int16) - Not Null
		/// <summary>
		/// Get or sets the passenger's Weight
		/// </summary>
		/// <value>Guid</value>		
		[AuditTrail]
		public Int16 Weight
		{
			get { return _weight; }
			set { ChangeProperty("Weight", ref _weight, value); }
		}
		#endregion
		#region Nationality (String) - Null
		/// <summary>
		/// Get or sets the passenger's Nationality
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Nationality
		{
			get { return _nationality; }
			set { ChangeProperty("Nationality", ref _nationality, FormatString(value, true, 3)); }
		}
		#endregion
		#region Residence (String) - Null
		/// <summary>
		/// Get or sets the passenger's Residence
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Residence
		{
			get { return _residence; }
			set { ChangeProperty("Residence", ref _residence, FormatString(value, true, 3)); }
		}
		#endregion
		#region Origin (String) - Null
		/// <summary>
		/// Get or sets the passenger's Origin
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Origin
		{
			get { return _origin; }
			set { ChangeProperty("Origin", ref _origin, FormatString(value, true, 3)); }
		}
		#endregion
		#region Destination (String) - Null
		/// <summary>
		/// Get or sets the passenger's Destination
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Destination
		{
			get { return _destination; }
			set { ChangeProperty("Destination", ref _destination, FormatString(value, true, 3)); }
		}
		#endregion
		#region Clearance (String) - Null
		/// <summary>
		/// Get or sets the passenger's Clearance
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Clearance
		{
			get { return _clearance; }
			set { ChangeProperty("Clearance", ref _clearance, FormatString(value, true, 3)); }
		}
		#endregion
		#region ConnectingFlightBooking (PassengerJourney)
		[XmlIgnore()]
		public PassengerJourney ConnectingFlightBooking
		{
			get { return _connectingFlightBooking; }
			set { _connectingFlightBooking = value; }
		}

		public bool HasConnectingFlight
		{
			get { return _connectingFlightBooking != null; }
		}

		public FlightSegment ConnectingFlight
		{
			get
			{
				if (HasConnectingFlight)
				{
					return _connectingFlightBooking.FlightSegment;
				}
				else
				{
					return null;
				}
			}
		}

		public Passenger ConnectingPassenger
		{
			get
			{
				if (HasConnectingFlight)
				{
					return _connectingFlightBooking.Passenger;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion
		#region OntoFlight1 (FlightItinerary)
		/// <summary>
		/// Get or sets the passenger's OntoFlight1
		/// </summary>
		/// <value>FlightItinerary</value>		
		public FlightItinerary OntoFlight1
		{
			get { return _ontoFlight1; }
			set { ChangeProperty("OntoFlight1", ref _ontoFlight1, value); }
		}
		#endregion
		#region OntoFlight2 (FlightItinerary)
		/// <summary>
		/// Get or sets the passenger's OntoFlight2
		/// </summary>
		/// <value>FlightItinerary</value>		
		public FlightItinerary OntoFlight2
		{
			get { return _ontoFlight2; }
			set { ChangeProperty("OntoFlight2", ref _ontoFlight2, value); }
		}

		public FlightItineraries OntoFlights
		{
			get
			{
				FlightItineraries onToFlights = new FlightItineraries();
				onToFlights.Add(OntoFlight1);
				onToFlights.Add(OntoFlight2);
				
				return onToFlights;
			}
		}
		#endregion
		#region HomeAddress (Address)
		/// <summary>
		/// Get or sets the passenger's HomeAddress
		/// </summary>
		/// <value>Address</value>		
		public Address HomeAddress
		{
			get { return _homeAddress; }
			set { ChangeProperty("HomeAddress", ref _homeAddress, value); }
		}
		#endregion
		#region InTransit (Boolean) - Not Null
		/// <summary>
		/// Get or sets whether the passenger's InTransit flag
		/// </summary>
		/// <value>Boolean</value>
		[AuditTrail]
		public bool InTransit
		{
			get { return _inTransit; }
			set { ChangeProperty("InTransit", ref _inTransit, value); }
		}
		#endregion
		#region DestinationAddress (Address)
		/// <summary>
		/// Get or sets the passenger's DestinationAddress
		/// </summary>
		/// <value>Address</value>		
		public Address DestinationAddress
		{
			get { return _destinationAddress; }
			set { ChangeProperty("DestinationAddress", ref _destinationAddress, value); }
		}
		#endregion
		#region TravelDocument1 (TravelDocument)
		/// <summary>
		/// Get or sets the passenger's TravelDocument1
		/// </summary>
		/// <value>TravelDocument</value>		
		public TravelDocument TravelDocument1
		{
			get { return _travelDocument1; }
			set { ChangeProperty("TravelDocument1", ref _travelDocument1, value); }
		}
		#endregion
		#region TravelDocument2 (TravelDocument)
		/// <summary>
		/// Get or sets the passenger's TravelDocument2
		/// </summary>
		/// <value>TravelDocument</value>		
		public TravelDocument TravelDocument2
		{
			get { return _travelDocument2; }
			set { ChangeProperty("TravelDocument2", ref _travelDocument2, value); }
		}
		#endregion
		#region AdditionalTravelDocument1 (TravelDocument)
		/// <summary>
		/// Get or sets the passenger's AdditionalTravelDocument1
		/// </summary>
		/// <value>TravelDocument</value>		
		public TravelDocument AdditionalTravelDocument1
		{
			get { return _additionalTravelDocument1; }
			set { ChangeProperty("AdditionalTravelDocument1", ref _additionalTravelDocument1, value); }
		}
		#endregion
		#region AdditionalTravelDocument2 (TravelDocument)
		/// <summary>
		/// Get or sets the passenger's AdditionalTravelDocument2
		/// </summary>
		/// <value>TravelDocument</value>		
		public TravelDocument AdditionalTravelDocument2
		{
			get { return _additionalTravelDocument2; }
			set { ChangeProperty("AdditionalTravelDocument2", ref _additionalTravelDocument2, value); }
		}

		public TravelDocuments TravelDocuments
		{
			get
			{
				TravelDocuments travelDocs = new TravelDocuments();
		
				travelDocs.Add(TravelDocument1);
				travelDocs.Add(TravelDocument2);
				travelDocs.Add(AdditionalTravelDocument1);
				travelDocs.Add(AdditionalTravelDocument2);
				
				return travelDocs;
			}
		}
		#endregion
		#region IsTravelDocScanned (bool?)
		/// <summary>
		/// Get or sets whether the passenger's travel document info was scanned
		/// </summary>
		/// <value>Boolean</value>
		public bool? IsTravelDocScanned
		{
			get { return _isTravelDocScanned; }
			set { ChangeProperty("IsTravelDocScanned", ref _isTravelDocScanned, value); }
		}
		#endregion
		#region TimaticResult (TimaticLog)
		public TimaticLog TimaticResult
		{
			get { return _timaticResult; }
			set { _timaticResult = value; }
		}
		#endregion
		#region Biometrics (PassengerBiometrics)
		/// <summary>
		/// Get or sets the passenger's biometric data like facial and fingerprints
		/// </summary>
		/// <value>PassengerBiometrics</value>
		public PassengerBiometrics Biometrics
		{
			get { return _biometrics; }
			set { ChangeProperty("Biometrics", ref _biometrics, value); }
		}

		public bool IsFacialBiometricsPass(bool isRequired)
		{
			if (isRequired == false)
			{
				return true;
			}
			else
			{
				if (_biometrics == null)
				{
					return false;
				}
				else
				{
					return _biometrics.VerifyFaceManualOverride || _biometrics.IsFaceBiometricsVerified(ContextHelper.DatabaseSettings.FacialRecognitionIrToIrVerificationThreshold);
				}
			}
		}

		public bool IsFingerprintBiometricsPass(bool isRequired)
		{
			if (isRequired == false)
			{
				return true;
			}
			else
			{
				if (_biometrics == null)
				{
					return false;
				}
				else
				{
					return _biometrics.VerifyFingerManualOverride || _biometrics.IsFingerBiometricsVerified(ContextHelper.DatabaseSettings.FingerprintBiometricsVerificationCaptures);
				}
			}
		}
		#endregion
		#region TravelCategoryID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's TravelCategoryID
		/// </summary>
		/// <value>Guid</value>		
		[AuditTrail]
		public Guid TravelCategoryID
		{
			get { return _travelCategoryID; }
			set { ChangeProperty("TravelCategoryID", ref _travelCategoryID, value); }
		}
		#endregion
		#region TravelCategory (PassengerTravelCategory)
		public PassengerTravelCategory TravelCategory
		{
			get { return _travelCategory; }
			set { _travelCategory = value; }
		}
		public string TravelCategoryCode
		{
			get
			{
				if (TravelCategory == null)
				{
					return _travelCategoryCode;
				}
				else
				{
					return TravelCategory.Code;
				}
			}
			set
			{
				_travelCategoryCode = value;
			}
		}
		#endregion
		#region OfacCodeID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's OfacCodeID
		/// </summary>
		/// <value>Guid</value>		
		[AuditTrail]
		public Guid OfacCodeID
		{
			get { return _ofacCodeID; }
			set { ChangeProperty("OfacCodeID", ref _ofacCodeID, value); }
		}
		#endregion
		#region OfacCode (OfacCode)
		public OfacCode OfacCode
		{
			get { return _ofacCode; }
			set { _ofacCode = value; }
		}

		public string OfacCodeValue
		{
			get
			{
				if (OfacCode == null)
				{
					return string.Empty;
				}
				else
				{
					return OfacCode.Code;
				}
			}
		}
		#endregion
		#region TicketNo (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's TicketNo
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string TicketNo
		{
			get { return _ticketNo; }
			set { ChangeProperty("TicketNo", ref _ticketNo, FormatString(value, true, 20)); }
		}
		#endregion
		#region TicketCurrencyCode (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's TicketCurrencyCode
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string TicketCurrencyCode
		{
			get { return _ticketCurrencyCode; }
			set { ChangeProperty("TicketCurrencyCode", ref _ticketCurrencyCode, FormatString(value, true, 3)); }
		}
		#endregion
		#region FareClass (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's FareClass
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string FareClass
		{
			get { return _fareClass; }
			set { ChangeProperty("FareClass", ref _fareClass, FormatString(value, true, 3)); }
		}
		#endregion
		#region FreqFlyerCarrierCode (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's FreqFlyerCarrierCode
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string FreqFlyerCarrierCode
		{
			get { return _freqFlyerCarrierCode; }
			set { ChangeProperty("FreqFlyerCarrierCode", ref _freqFlyerCarrierCode, FormatString(value, true, 3)); }
		}
		#endregion
		#region PnlFreqFlyerNo (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's PnlFreqFlyerNo
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string PnlFreqFlyerNo
		{
			get { return _pnlFreqFlyerNo; }
			set { ChangeProperty("PnlFreqFlyerNo", ref _pnlFreqFlyerNo, FormatString(value, true, 20)); }
		}
		#endregion
		#region FreqFlyerNo (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's FreqFlyerNo
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string FreqFlyerNo
		{
			get { return _freqFlyerNo; }
			set { ChangeProperty("FreqFlyerNo", ref _freqFlyerNo, FormatString(value, true, 20)); }
		}
		#endregion
		#region FreqFlyerStatus (String) - Not Null
		/// <summary>
		/// Get or sets the passenger's FreqFlyerStatus
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string FreqFlyerStatus
		{
			get { return _freqFlyerStatus; }
			set { ChangeProperty("FreqFlyerStatus", ref _freqFlyerStatus, FormatString(value, true, 30)); }
		}

		public string FreqFlyerDetails
		{
			get
			{
				string freqFlyer = string.Empty;

				if (!string.IsNullOrEmpty(FreqFlyerCarrierCode))
				{
					// Builds "CARRIER|NUMBER|STATUS" and drops empty parts. For example "AA",
					// "123", "" gives "AA|123".
					freqFlyer = FreqFlyerCarrierCode + '|';
				}

				if (!string.IsNullOrEmpty(FreqFlyerNo))
				{
					freqFlyer = freqFlyer + FreqFlyerNo + '|';
				}

				if (!string.IsNullOrEmpty(FreqFlyerStatus))
				{
					freqFlyer = freqFlyer + FreqFlyerStatus;
				}

				return freqFlyer.TrimEnd('|');
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					FreqFlyerCarrierCode = string.Empty;
					FreqFlyerNo = string.Empty;
					FreqFlyerStatus = string.Empty;
				}
				else
				{
					// The inverse of the getter. "AA|123" sets carrier and number, "AA|123|GOLD"
					// sets all three.
					string[] data = value.Split('|');

					if (data.Length == 2)
					{
						FreqFlyerCarrierCode = data[0];
						FreqFlyerNo = data[1];
					}
					else if (data.Length == 3)
					{
						FreqFlyerCarrierCode = data[0];
						FreqFlyerNo = data[1];
						FreqFlyerStatus = data[2];
					}
					else
					{
						// A single part, or four or more parts, sets only FreqFlyerNo from the
						// first part. Carrier and status keep their previous values.
						FreqFlyerNo = data[0];
					}
				}
			}
		}
		#endregion
		#region PnlSeat (String) - Null
		/// <summary>
		/// Get or sets the passenger's PnlSeat
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string PnlSeat
		{
			get { return _pnlSeat; }
			// Seat values are upper-cased and limited to four characters, then leading "0"
			// characters are stripped by StripLeadingChar. The same normalisation is applied to
			// AutoAssignedSeat, TempSeat and Seat so the seat fields compare alike.
			set { ChangeProperty("PnlSeat", ref _pnlSeat, FormatString(value, true, 4).StripLeadingChar("0")); }
		}
		#endregion
		#region AutoAssignedSeat (String) - Null
		/// <summary>
		/// Get or sets the passenger's AutoAssignedSeat
		/// </summary>
		/// <value>String</value>		
		public string AutoAssignedSeat
		{
			get { return _autoAssignedSeat; }
			set { ChangeProperty("AutoAssignedSeat", ref _autoAssignedSeat, FormatString(value, true, 4).StripLeadingChar("0")); }
		}
		#endregion
		#region AutoAssignedSeatTimestampUTC (DateTime?) - Null
		/// <summary>
		/// Get or sets the passenger's AutoAssignedSeatTimestampUTC
		/// </summary>
		/// <value>DateTime?</value>		
		public DateTime? AutoAssignedSeatTimestampUTC
		{
			get { return _autoAssignedSeatTimestampUTC; }
			set { ChangeProperty("AutoAssignedSeatTimestampUTC", ref _autoAssignedSeatTimestampUTC, value); }
		}
		#endregion
		#region TempSeat (String) - Null
		/// <summary>
		/// Get or sets the passenger's TempSeat
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string TempSeat
		{
			get { return _tempSeat; }
			set { ChangeProperty("TempSeat", ref _tempSeat, FormatString(value, true, 4).StripLeadingChar("0")); }
		}

		public int TempSeatRow
		{
			get
			{
				// The row is the numeric part of the temporary seat, or 0 when there is none.
				return _tempSeat.GetNumeric(0).ToNullSafeInt(0);
			}
		}
		#endregion
		#region TempSeatSelectedTimestampUTC (DateTime?) - Null
		/// <summary>
		/// Get or sets the passenger's TempSeatSelectedTimestampUTC
		/// </summary>
		/// <value>DateTime?</value>		
		public DateTime? TempSeatSelectedTimestampUTC
		{
			get { return _tempSeatSelectedTimestampUTC; }
			set { ChangeProperty("TempSeatSelectedTimestampUTC", ref _tempSeatSelectedTimestampUTC, value); }
		}
		#endregion
		#region TempSeatExpiryTimestampUTC (DateTime?) - Null
		/// <summary>
		/// Get or sets the passenger's TempSeatExpiryTimestampUTC
		/// </summary>
		/// <value>DateTime?</value>		
		public DateTime? TempSeatExpiryTimestampUTC
		{
			get { return _tempSeatExpiryTimestampUTC; }
			set { ChangeProperty("TempSeatExpiryTimestampUTC", ref _tempSeatExpiryTimestampUTC, value); }
		}
		#endregion
		#region Seat (String) - Null
		/// <summary>
		/// Get or sets the passenger's Seat
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Seat
		{
			get { return _seat; }
			set { ChangeProperty("Seat", ref _seat, FormatString(value, true, 4).StripLeadingChar("0")); }
		}

		public int SeatRow
		{
			get
			{
				return _seat.GetNumeric(0).ToNullSafeInt(0);
			}
		}
		#endregion
		#region SeatingZone (String) - Null
		/// <summary>
		/// Get or sets the passenger's SeatingZone
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string SeatingZone
		{
			get { return _seatingZone; }
			set { ChangeProperty("SeatingZone", ref _seatingZone, FormatString(value, true, 1)); }
		}
		#endregion
		#region SSRs (SSRs)
		/// <summary>
		/// Get or sets the passenger's SSRs
		/// </summary>
		/// <value>SSRs</value>		
		public SSRs SSRs
		{
			get { return _ssrs; }
			set { _ssrs = value; }
		}
		#endregion
		#region SSR (String) - Null
		/// <summary>
		/// Get or sets the passenger's SSR
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string SSR
		{
			get { return _ssr; }
			set { ChangeProperty("SSR", ref _ssr, FormatString(value, true, 60)); }
		}

		public List<string> SsrCodes
		{
			// Splits the SSR string on commas, spaces, slashes, backslashes and line breaks,
			// dropping empty pieces. For example "WCHR, VGML/INFT" gives [WCHR, VGML, INFT]. A new
			// list is built on each read.
			get { return _ssr.Split(new string[] { ",", " ", "/", "\\", "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList(); }
		}

		public bool ContainsSsrCode(List<string> ssrCodes)
		{
			if (string.IsNullOrEmpty(_ssr) || ssrCodes == null || ssrCodes.Count == 0)
			{
				return false;
			}

			// List.Contains is an exact, case-sensitive match. Only the exit-row check below
			// ignores case.
			return SsrCodes.Any(x => ssrCodes.Contains(x));
		}

		public List<string> GetMatchingSsrCodes(List<string> ssrCodes)
		{
			List<string> matchingCodes = new List<string>();

			if (!string.IsNullOrEmpty(_ssr) && ssrCodes != null && ssrCodes.Count > 0)
			{
				matchingCodes = SsrCodes.Where(x => ssrCodes.Contains(x)).ToList();
			}

			return matchingCodes;
		}

		public bool HasExitRowRestriction(SsrCodes ssrCodes)
		{
			SsrCode ssrCodeInfo = null;
			bool hasExitRowRestriction = false;

			if (string.IsNullOrEmpty(_ssr) || ssrCodes == null || ssrCodes.Count == 0)
			{
				return false;
			}

			foreach (string ssrCode in SsrCodes)
			{
				// Matched case-insensitively against the carrier's SSR table. The loop stops at
				// the first code flagged as exit-row restricted.
				ssrCodeInfo = ssrCodes.FirstOrDefault(x => x.Code.Equals(ssrCode.Trim(), StringComparison.OrdinalIgnoreCase));

				if (ssrCodeInfo != null && ssrCodeInfo.IsExitRowRestricted)
				{
					hasExitRowRestriction = true;
					break;
				}
			}

			return hasExitRowRestriction;
		}

		public bool HasWheelChairSsr
		{
			get
			{
				if (!IsDeleted && !string.IsNullOrEmpty(SSR))
				{
					// Any code that starts with "WC" counts as a wheelchair request. Deleted
					// passengers never do.
					return SsrCodes.Any(ssrCode => ssrCode.StartsWith("WC"));
				}
				else
				{
					return false;
				}
			}
		}

		public bool IsUnaccompaniedMinor
		{
			get
			{
				// This is a substring search in both SSR and Remarks, so "UNMR" anywhere in either
				// field matches, even inside longer text.
				return new List<string> { "UNMR" }.Any(x => SSR.Contains(x) || Remarks.Contains(x));
			}
		}
		#endregion
		#region ApisComplete (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's ApisComplete
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool ApisComplete
		{
			get { return _apisComplete; }
			set { ChangeProperty("ApisComplete", ref _apisComplete, value); }
		}
		#endregion
		#region CheckInGroup (String) - Null
		/// <summary>
		/// Get or sets the passenger's CheckInGroup
		/// </summary>
		/// <value>String</value>
		[AuditTrail]
		public string CheckInGroup
		{
			get { return _checkInGroup; }
			set { ChangeProperty("CheckInGroup", ref _checkInGroup, FormatString(value, true, 5)); }
		}
		#endregion
		#region CheckedIn (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's CheckedIn
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool CheckedIn
		{
			get { return _checkedIn; }
			set { ChangeProperty("CheckedIn", ref _checkedIn, value); }
		}
		#endregion
		#region CheckInLocation (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's CheckInLocation
		/// </summary>
		/// <value>CheckInType</value>		
		[AuditTrail]
		public CheckInType CheckInLocation
		{
			get { return _checkInLocation; }
			set { ChangeProperty("CheckInLocation", ref _checkInLocation, value); }
		}

		public string CheckInLocationDescription
		{
			get
			{
				return _checkInLocation.GetDescription();
			}
		}
		#endregion
		#region CheckInTimestamp (LocalizedDateTime) - Null
		/// <summary>
		/// Get or sets the passenger's CheckInTimestamp
		/// </summary>
		/// <value>DateTime</value>		
		[AuditTrail]
		public DateTime? CheckInTimestamp
		{
			get { return _checkInTimestamp; }
			set { ChangeProperty("CheckInTimestamp", ref _checkInTimestamp, value); }
		}
		#endregion
		#region CheckInSeqNo (Integer) - Null
		/// <summary>
		/// Get or sets the passenger's CheckInSeqNo
		/// </summary>
		/// <value>Int32</value>		
		public int CheckInSeqNo
		{
			get { return _checkInSeqNo; }
		}
		#endregion
		#region BP (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's BP
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool BP
		{
			get { return _bp; }
			set { ChangeProperty("BP", ref _bp, value); }
		}
		#endregion
		#region BpIssueLocation
		/// <summary>
		/// Get or sets the passenger's BpIssueLocation
		/// </summary>
		/// <value>Boolean</value>
		[AuditTrail]
		public CheckInType BpIssueLocation
		{
			get { return _bpIssueLocation; }
			set { ChangeProperty("BpIssueLocation", ref _bpIssueLocation, value); }
		}

		public string BpIssueLocationDescription
		{
			get
			{
				return _bpIssueLocation.GetDescription();
			}
		}
		#endregion
		#region BpIssueTimestamp
		/// <summary>
		/// Get or sets the passenger's BpIssueTimestamp
		/// </summary>
		/// <value>DateTime</value>
		[AuditTrail]
		public DateTime? BpIssueTimestamp
		{
			get { return _bpIssueTimestamp; }
			set { ChangeProperty("BpIssueTimestamp", ref _bpIssueTimestamp, value); }
		}
		#endregion
		#region BpPrintCount (TinyInt) - Not Null
		/// <summary>
		/// Get or sets the passenger's BpPrintCount
		/// </summary>
		/// <value>Byte</value>		
		[AuditTrail]
		public byte BpPrintCount
		{
			get { return _bpPrintCount; }
			set { ChangeProperty("BpPrintCount", ref _bpPrintCount, value); }
		}
		#endregion
		#region BCBP (String) - Null
		/// <summary>
		/// Get or sets the passenger's BCBP
		/// 
		/// This barcode gets printed end of day after on a white board pass
		/// </summary>
		/// <value>String</value>		
		public string BCBP
		{
			get { return _bcbp; }
			set { _bcbp = value; }
		}
		#endregion
		#region BTPs (List<string>) - Null
		/// <summary>
		/// Get or sets the passenger's BTPs
		/// </summary>
		/// <value>String</value>		
		public List<string> BTPs
		{
			get { return _btps; }
			set { _btps = value; }
		}
		#endregion
		#region CP (String) - Null
		/// <summary>
		/// Get or sets the passenger's CP
		/// </summary>
		/// <value>String</value>		
		public string CP
		{
			get { return _cp; }
			set { _cp = value; }
		}
		#endregion
		#region BT (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's BT
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool BT
		{
			get { return _bt; }
			set { ChangeProperty("BT", ref _bt, value); }
		}
		#endregion
		#region Bags (Bags)
		public Bags Bags
		{
			get
			{
				if (_flight == null)
				{
					return new Bags();
				}

				// Bags are not stored on the passenger. They are filtered from the flight's bag
				// list by OwnerID, and an empty collection is returned when no flight is attached.
				// Each read builds a new collection.
				return _flight.PassengerBags.Where(x => x.OwnerID == ID).ToObjectList<Bag, Bags>();
			}
		}
		#endregion
		#region HasBags (bool)
		public bool HasBags
		{
			get
			{
				var bags = Bags;

				return bags != null && bags.Count > 0;
			}
		}
		#endregion
		#region BagCount (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's BagCount
		/// </summary>
		/// <value>Integer</value>		
		public int BagCount
		{
			// The count is always derived from Bags, so the value last given to the setter is not
			// what the getter returns.
			get
			{
				var bags = Bags;

				if (bags == null)
				{
					return 0;
				}

				return bags.GetBagsCount();
			}
			set { ChangeProperty("BagCount", ref _bagCount, value); }
		}
		#endregion
		#region ActiveBagCount (Integer)
		public int ActiveBagCount
		{
			get
			{
				var bags = Bags;

				if (bags == null)
				{
					return 0;
				}

				// BagCategory.NotSet is passed together with an active status. All active bags are
				// counted regardless of category.
				return bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Any, BagCheckInStatus.Activated);
			}
		}
		#endregion
		#region HasActiveCheckedBags (Boolean)
		public bool HasActiveCheckedBags
		{
			get { return ActiveCheckedBagCount > 0; }
		}
		#endregion
		#region ActiveCheckedBagCount (Integer)
		public int ActiveCheckedBagCount
		{
			get
			{
				var bags = Bags;

				if (bags == null)
				{
					return 0;
				}

				return bags.GetBagsCountByCategoryAndCheckInStatus(Bag.CheckedBagCategoryTypes, BagCheckInStatus.Activated);
			}
		}
		#endregion
		#region HasActiveCarryOnBags
		public bool HasActiveCarryOnBags
		{
			get { return ActiveCarryOnBagCount > 0; }
		}
		#endregion
		#region ActiveCarryOnBagCount
		public int ActiveCarryOnBagCount
		{
			get
			{
				var bags = Bags;

				if (bags == null)
				{
					return 0;
				}

				return bags.GetBagsCountByCategoryAndCheckInStatus(Bag.CarryOnBagCategoryTypes, BagCheckInStatus.Activated);
			}
		}
		#endregion
		#region BagDetails (String)
		public string BagDetails
		{
			get
			{
				if (!HasBags)
				{
					return string.Empty;
				}

				return string.Join(", ", Bags);
			}
		}
		#endregion
		#region BagTags (String)
		public string BagTags
		{
			get
			{
				if (!HasBags)
				{
					return string.Empty;
				}

				return Bags.GetCheckedBagTags(" ");
			}
		}
		#endregion
		#region Ancillaries (PassengerAncillary)
		/// <summary>
		/// Get or sets the passenger's Ancillary Services and Charges
		/// </summary>
		public PassengerAncillary Ancillaries
		{
			get
			{
				return _ancillaries;
			}
			set
			{
				_ancillaries = value;
			}
		}

		public bool HasAncillaries
		{
			get { return _ancillaries != null; }
		}

		public bool HasUnpaidAncillaryCharges
		{
			get { return _ancillaries != null && _ancillaries.UnpaidAncillaryCharges != null && _ancillaries.UnpaidAncillaryCharges.Count > 0; }
		}

		public bool HasAncillaryTransactions
		{
			get {  return _ancillaries != null && _ancillaries.AncillaryTransactions != null && _ancillaries.AncillaryTransactions.Count > 0; }
		}
		#endregion
		#region AncillaryRemarks (string)
		[AuditTrail]
		public string AncillaryRemarks
		{
			get { return _ancillaryRemarks; }
			set { ChangeProperty("AncillaryRemarks", ref _ancillaryRemarks, FormatString(value, false, 500)); }
		}
		#endregion
		#region AncillaryPaymentCode (string)
		[AuditTrail]
		public string AncillaryPaymentCode
		{
			get { return _ancillaryPaymentCode; }
			set { ChangeProperty("AncillaryPaymentCode", ref _ancillaryPaymentCode, FormatString(value, false, 6)); }
		}
		#endregion
		#region Vouchers (PassengerVouchers)
		/// <summary>
		/// Get or sets the passenger's Vouchers
		/// </summary>
		public PassengerVouchers Vouchers
		{
			get
			{
				return _vouchers;
			}
			set
			{
				_vouchers = value;
			}
		}
		#endregion
		#region OB (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's OB
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool OB
		{
			get { return _ob; }
			set { ChangeProperty("OB", ref _ob, value); }
		}
		#endregion
		#region OBTimestamp (LocalizedDateTime) - Null
		/// <summary>
		/// Get or sets the passenger's OBTimestamp
		/// </summary>
		/// <value>DateTime</value>		
		public DateTime? OBTimestamp
		{
			get { return _obTimestamp; }
			set { ChangeProperty("OBTimestamp", ref _obTimestamp, value); }
		}
		#endregion
		#region OBSeqNo (Integer) - Null
		/// <summary>
		/// Get or sets the passenger's OBSeqNo
		/// </summary>
		/// <value>Int32</value>		
		public int OBSeqNo
		{
			get { return _obSeqNo; }
		}
		#endregion
		#region SecurityTransactions (PassengerSecurityTransactions) - N/A - N/A
		/// <summary>
		/// Get or sets the passenger's SecurityTransactions
		/// </summary>
		/// <value>PassengerSecurityTransactions</value>
		public PassengerSecurityTransactions SecurityTransactions
		{
			get { return _securityTransactions; }
			set { _securityTransactions = value; }
		}
		#endregion
		#region WatchlistMatches (WatchlistMatches)
		/// <summary>
		/// Get or sets the passenger's WatchlistMatchI
		/// </summary>
		/// <value>WatchlistMatches</value>
		public WatchlistMatches WatchlistMatches
		{
			get { return _watchlistMatches; }
			set { _watchlistMatches = value; }
		}
		#endregion
		#region HealthCheckVaccinationStatus (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's HealthCheckVaccinationStatus
		/// </summary>
		/// <value>HealthCheckVaccinationStatus</value>		
		[AuditTrail]
		public HealthCheckVaccinationStatus HealthCheckVaccinationStatus
		{
			get { return _healthCheckVaccinationStatus; }
			set { ChangeProperty("HealthCheckVaccinationStatus", ref _healthCheckVaccinationStatus, value); }
		}
		#endregion
		#region HealthCheckVaccinationVerificationStatus (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's HealthCheckVaccinationVerificationStatus
		/// </summary>
		/// <value>HealthCheckVaccinationVerificationStatus</value>		
		[AuditTrail]
		public HealthCheckVaccinationVerificationStatus HealthCheckVaccinationVerificationStatus
		{
			get { return _healthCheckVaccinationVerificationStatus; }
			set { ChangeProperty("HealthCheckVaccinationVerificationStatus", ref _healthCheckVaccinationVerificationStatus, value); }
		}

		public bool IsHealthCheckVaccinationVerified
		{
			get 
			{
				return _healthCheckVaccinationVerificationStatus == HealthCheckVaccinationVerificationStatus.Verified || _healthCheckVaccinationVerificationStatus == HealthCheckVaccinationVerificationStatus.Override;
			}
		}
		#endregion
		#region HealthCheckTestResult (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's HealthCheckTestResult
		/// </summary>
		/// <value>HealthCheckTestResult</value>		
		[AuditTrail]
		public HealthCheckTestResult HealthCheckTestResult
		{
			get { return _healthCheckTestResult; }
			set { ChangeProperty("HealthCheckTestResult", ref _healthCheckTestResult, value); }
		}
		#endregion
		#region HealthCheckTestVerificationStatus (HealthCheckTestVerificationStatus) - Not Null
		/// <summary>
		/// Get or sets the passenger's HealthCheckTestVerificationStatus
		/// </summary>
		/// <value>HealthCheckTestVerificationStatus</value>		
		[AuditTrail]
		public HealthCheckTestVerificationStatus HealthCheckTestVerificationStatus
		{
			get { return _healthCheckTestVerificationStatus; }
			set { ChangeProperty("HealthCheckTestVerificationStatus", ref _healthCheckTestVerificationStatus, value); }
		}

		public bool IsHealthCheckTestResultVerified
		{
			get
			{
				return _healthCheckTestVerificationStatus == HealthCheckTestVerificationStatus.Verified || _healthCheckTestVerificationStatus == HealthCheckTestVerificationStatus.Override;
			}
		}
		#endregion
		#region HealthCheckTransactions (PassengerHealthCheckTransactions) - N/A - N/A
		/// <summary>
		/// Get or sets the passenger's HealthCheckTransactions
		/// </summary>
		/// <value>PassengerHealthCheckTransactions</value>
		public PassengerHealthCheckTransactions HealthCheckTransactions
		{
			get { return _healthCheckTransactions; }
			set { _healthCheckTransactions = value; }
		}

		public bool HasHealthCheckTransactions
		{
			get { return _healthCheckTransactions != null && _healthCheckTransactions.Count > 0; }
		}
		#endregion
		#region ScreeningStatus (Integer) - Not Null
		/// <summary>
		/// Get or sets the passenger's ScreeningStatus
		/// </summary>
		/// <value>ScreenSelectionStatus</value>		
		[AuditTrail]
		public PassengerScreenStatus ScreeningStatus
		{
			get { return _screeningStatus; }
			set { ChangeProperty("ScreeningStatus", ref _screeningStatus, value); }
		}

		public string ScreeningStatusDescription
		{
			get
			{
				string description = string.Empty;

				if (_screeningStatus == PassengerScreenStatus.Regular)
				{
					description = "Regular Screening";
				}
				else if (_screeningStatus == PassengerScreenStatus.Secondary)
				{
					description = "Secondary Screening";
				}
				else if (_screeningStatus == PassengerScreenStatus.Denied)
				{
					description = "Denied Boarding";
				}

				return description;
			}
		}

		public string ScreeningStatusCode
		{
			get
			{
				string code = string.Empty;

				if (_screeningStatus == PassengerScreenStatus.Regular)
				{
					code = "R";
				}
				else if (_screeningStatus == PassengerScreenStatus.Secondary)
				{
					code = "S";
				}
				else if (_screeningStatus == PassengerScreenStatus.Denied)
				{
					code = "D";
				}

				return code;
			}
		}

		public Color GetScreeningStatusColor(Color defaultBackColor)
		{
			if (ScreeningStatus == PassengerScreenStatus.Regular)
			{
				return Color.FromArgb(80, 175, 0);
			}
			else if (ScreeningStatus == PassengerScreenStatus.Secondary)
			{
				return Color.FromArgb(245, 125, 0);
			}
			else if (ScreeningStatus == PassengerScreenStatus.Denied)
			{
				return Color.FromArgb(205, 65, 65);
			}
			else
			{
				return defaultBackColor;
			}
		}
		#endregion
		#region ScreeningRemarks (String) - Null
		/// <summary>
		/// Get or sets the passenger's ScreeningRemarks
		/// </summary>
		/// <value>String</value>		
		public string ScreeningRemarks
		{
			get { return _screeningRemarks; }
			set { ChangeProperty("ScreeningRemarks", ref _screeningRemarks, FormatString(value, false, 250)); }
		}
		#endregion
		#region BlacklistPassengerID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's BlacklistPassengerID
		/// </summary>
		/// <value>Guid</value>		
		public Guid BlacklistPassengerID
		{
			get { return _blacklistPassengerID; }
			set { ChangeProperty("BlacklistPassengerID", ref _blacklistPassengerID, value); }
		}

		public bool IsBlacklisted
		{
			get { return _blacklistPassengerID != Guid.Empty; }
		}

		#endregion
		#region ReturnFlightNo (String) - Null
		/// <summary>
		/// Get or sets the passenger's ReturnFlightNo
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string ReturnFlightNo
		{
			get { return _returnFlightNo; }
			set { ChangeProperty("ReturnFlightNo", ref _returnFlightNo, FormatString(value, true, 7)); }
		}
		#endregion
		#region ReturnFlightDate (LocalizedDateTime) - Null
		/// <summary>
		/// Get or sets the passenger's ReturnFlightDate
		/// </summary>
		/// <value>DateTime</value>		
		[AuditTrail]
		public DateTime? ReturnFlightDate
		{
			get { return _returnFlightDate; }
			set { ChangeProperty("ReturnFlightDate", ref _returnFlightDate, value); }
		}

		public bool HasReturnFlight
		{
			get { return !string.IsNullOrEmpty(_returnFlightNo) && _returnFlightDate.HasValue; }
		}
		#endregion
		#region Telephone (String) - Null
		/// <summary>
		/// Get or sets the passenger's Telephone
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Telephone
		{
			get { return _telephone; }
			set { ChangeProperty("Telephone", ref _telephone, FormatString(value, false, 20)); }
		}
		#endregion
		#region Telephone2 (String) - Null
		/// <summary>
		/// Get or sets the passenger's Telephone2
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Telephone2
		{
			get { return _telephone2; }
			set { ChangeProperty("Telephone2", ref _telephone2, FormatString(value, false, 20)); }
		}
		#endregion
		#region Email (String) - Null
		/// <summary>
		/// Get or sets the passenger's Email
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Email
		{
			get { return _email; }
			set { ChangeProperty("Email", ref _email, FormatString(value, false, 100)); }
		}
		#endregion
		#region IsContactDetailsUnavailable (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's IsContactDetailsUnavailable
		/// </summary>
		/// <value>Boolean</value>
		[AuditTrail]
		public bool IsContactDetailsUnavailable
		{
			get { return _isContactDetailsUnavailable; }
			set { ChangeProperty("IsContactDetailsUnavailable", ref _isContactDetailsUnavailable, value); }
		}
		#endregion
		#region NotificationOption (AlertNotificationOption) - Not Null
		/// <summary>
		/// Get or sets the passenger's NotificationOption
		/// </summary>
		[AuditTrail]
		public AlertNotificationOption NotificationOption
		{
			get { return _notificationOption; }
			set { ChangeProperty("NotificationOption", ref _notificationOption, value); }
		}
		#endregion
		#region HasContactDetails (Boolean)
		public bool HasContactDetails
		{
			get { return !IsContactDetailsUnavailable && (!string.IsNullOrEmpty(Telephone) || !string.IsNullOrEmpty(Telephone2) || !string.IsNullOrEmpty(Email)); }
		}
		#endregion
		#region IsContactTracingSent (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's IsContactTracingSent
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool IsContactTracingSent
		{
			get { return _isContactTracingSent; }
			set { ChangeProperty("IsContactTracingSent", ref _isContactTracingSent, value); }
		}
		#endregion
		#region Signature (byte[])
		public byte[] Signature
		{
			get { return _signature; }
			set { ChangeProperty("Signature", ref _signature, value); }
		}

		public bool HasSignature
		{
			get { return _signature != null; }
		}
		#endregion
		#region ReservationRemarks (String) - Null
		/// <summary>
		/// Get or sets the passenger's ReservationRemarks
		/// </summary>
		/// <value>String</value>		
		public string ReservationRemarks
		{
			get { return _reservationRemarks; }
			set { ChangeProperty("ReservationRemarks", ref _reservationRemarks, FormatString(value, false, 500)); }
		}
		#endregion
		#region HasReservationRemarks (Boolean)
		public bool HasReservationRemarks
		{
			get { return !string.IsNullOrEmpty(_reservationRemarks); }
		}
		#endregion
		#region Remarks (String) - Null
		/// <summary>
		/// Get or sets the passenger's Remarks
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Remarks
		{
			get { return _remarks; }
			set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 500)); }
		}
		#endregion
		#region CustomData (String) - N/A
		/// <summary>
		/// Get or sets the passenger's CustomData
		/// </summary>
		/// <value>String</value>
		public string PaxCustomData
		{
			get { return _paxCustomData; }
			set { ChangeProperty("PaxCustomData", ref _paxCustomData, value); }
		}

		public bool HasCustomData
		{
			get { return _paxCustomData != null && !string.IsNullOrEmpty(_paxCustomData); }
		}
		#endregion
		#region TransferPassengerID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's TransferPassengerID
		/// </summary>
		/// <value>Guid</value>		
		public Guid TransferPassengerID
		{
			get { return _transferPassengerID; }
			set { ChangeProperty("TransferPassengerID", ref _transferPassengerID, value); }
		}
		#endregion
		#region IntoConnectingPassengerID (Guid) - Not Null
		/// <summary>
		/// Get or sets the passenger's IntoConnectingPassengerID
		/// </summary>
		/// <value>Guid</value>		
		public Guid IntoConnectingPassengerID
		{
			get { return _intoConnectingPassengerID; }
			set { ChangeProperty("IntoConnectingPassengerID", ref _intoConnectingPassengerID, value); }
		}
		#endregion
		#region IsUpdatedByAdl (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's IsUpdatedByAdl
		/// </summary>
		/// <value>Boolean</value>		
		public bool IsUpdatedByAdl
		{
			get { return _isUpdatedByAdl; }
			set { ChangeProperty("IsUpdatedByAdl", ref _isUpdatedByAdl, value); }
		}
		#endregion
		#region IsDeleted (Boolean) - Not Null
		/// <summary>
		/// Get or sets the passenger's IsDeleted
		/// </summary>
		/// <value>Boolean</value>		
		[AuditTrail]
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { ChangeProperty("IsDeleted", ref _isDeleted, value); }
		}
		#endregion
		#region CheckInUsername (String) - Null
		/// <summary>
		/// Get or sets the passenger's CheckInUsername
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string CheckInUsername
		{
			get { return _checkInUsername; }
			set { ChangeProperty("CheckInUsername", ref _checkInUsername, FormatString(value, false, 0)); }
		}
		#endregion
		#region BaggageUsername (String) - Null
		/// <summary>
		/// Get or sets the passenger's BaggageUsername
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string BaggageUsername
		{
			get { return _baggageUsername; }
			set { ChangeProperty("BaggageUsername", ref _baggageUsername, FormatString(value, false, 0)); }
		}
		#endregion
		#region Username (String) - Null
		/// <summary>
		/// Get or sets the passenger's Username
		/// </summary>
		/// <value>String</value>		
		[AuditTrail]
		public string Username
		{
			get { return _username; }
			set { ChangeProperty("Username", ref _username, FormatString(value, false, 0)); }
		}
		#endregion
		#region Infants (Passengers)
		public Passengers Infants
		{
			get { return _infants; }
		}

		public bool HasInfants
		{
			get { return _infants != null && _infants.Count > 0; }
		}
		#endregion
		#region Children (Passengers)
		public Passengers Children
		{
			get { return _children; }
		}

		public bool HasChildren
		{
			get { return _children != null && _children.Count > 0; }
		}
		#endregion 
		#region HasDependents (bool)
		public bool HasDependents
		{
			get { return HasInfants || HasChildren; }
		}
		#endregion
		#region HasPassengerLink (bool?)
		public bool HasPassengerLink
		{
			get { return HasParent || HasDependents; }
		}
		#endregion
		#region IsDcsProcessed (bool)
		public bool IsDcsProcessed
		{
			// A boarding pass on a passenger that is not deleted counts as processed by departure
			// control.
			get { return !_isDeleted && _bp; }
		}
		#endregion
		#region IsCheckedIn
		public bool IsCheckedIn
		{
			get { return !_isDeleted && _checkedIn; }
		}
		#endregion
		#region IsNotCheckedIn
		public bool IsNotCheckedIn
		{
			get { return !_isDeleted && !_checkedIn; }
		}
		#endregion
		#region IsCheckInComplete
		public bool IsCheckInComplete(bool requireDCS, bool requireAPI, bool requireScreeningStatus)
		{
			if (requireDCS == true)
			{
				// The first requirement flag that is set decides the result, so requireDCS
				// overrides the others. With DCS required, a boarding pass is needed plus either
				// BT or no active checked bag left unloaded.
				return BP && (BT || Bags.GetBagsCountByCategoryAndCheckInStatus(Bag.CheckedBagCategoryTypes, BagCheckInStatus.ActiveNotLoaded) == 0);
			}
			else if (requireAPI == true)
			{
				return IsCheckedIn;
			}
			else if (requireScreeningStatus == true)
			{
				return HasAssignedScreeningStatus;
			}
			else
			{
				// With no requirement flags set, check-in is never treated as complete.
				return false;
			}
		}
		#endregion
		#region IsInTransitAtDepartureAirport (Boolean)
		public bool IsInTransitAtDepartureAirport(string flightOrigin)
		{
			// A passenger whose manifested origin differs from the flight's origin is in transit.
			// An empty value on either side means not in transit.
			return !_isDeleted && !string.IsNullOrEmpty(_origin) && _origin != flightOrigin && !string.IsNullOrEmpty(flightOrigin);
		}
		#endregion
		#region IsInTransitAtArrivalAirport (Boolean)
		public bool IsInTransitAtArrivalAirport(string flightDestination)
		{
			return !_isDeleted && !string.IsNullOrEmpty(_destination) && _destination != flightDestination && !string.IsNullOrEmpty(flightDestination);
		}
		#endregion
		#region IsOnBoard
		public bool IsOnBoard
		{
			get { return !_isDeleted && _ob; }
		}
		#endregion
		#region IsNotOnBoard
		public bool IsNotOnBoard
		{
			get { return !_isDeleted && !_ob; }
		}
		#endregion
		#region IsGoShow
		public bool IsGoShow
		{
			// Go-show passengers are identified by a tour operator value of exactly "GO",
			// case-sensitive. The PFS flags below split on that same test.
			get { return !_isDeleted && _tourOperator == "GO"; }
		}
		#endregion
		#region IsNoShow
		public bool IsNoShow
		{
			// No-show is the reverse case: a deleted passenger who was not a go-show.
			get { return _isDeleted && _tourOperator != "GO"; }
		}
		#endregion
		#region IataPassengerStatus
		public string IataPassengerStatus
		{
			get
			{
				if (IsOnBoard)
				{
					return "B";
				}
				else if (IsCheckedIn)
				{
					return "C";
				}
				else if (IsNotCheckedIn)
				{
					return "N";
				}
				else
				{
					return string.Empty;
				}
			}
		}
		#endregion
		#region IsPfsFqtvn
		public bool IsPfsFqtvn
		{
			// Checked in with a frequent flyer number that differs from the one on the PNL.
			get { return _tourOperator != "GO" && _checkedIn && !_pnlFreqFlyerNo.Equals(_freqFlyerNo); }
		}
		#endregion
		#region IsPfsNosho
		public bool IsPfsNosho
		{
			// Not checked in, and no "ID2" anywhere in the SSR text.
			get { return _tourOperator != "GO" && !_checkedIn && !_ssr.Contains("ID2"); }
		}
		#endregion
		#region IsPfsOfflk
		public bool IsPfsOfflk
		{
			// These four PFS flags split ticketed checked-in passengers by go-show and on-board
			// state. The last two cover go-shows without a ticket number.
			get { return _tourOperator != "GO" && !string.IsNullOrEmpty(_ticketNo) && _checkedIn && !_ob; }
		}
		#endregion
		#region IsPfsOffln
		public bool IsPfsOffln
		{
			get { return _tourOperator == "GO" && !string.IsNullOrEmpty(_ticketNo) && _checkedIn && !_ob; }
		}
		#endregion
		#region IsPfsNorec
		public bool IsPfsNorec
		{
			get { return _tourOperator == "GO" && !string.IsNullOrEmpty(_ticketNo) && _checkedIn && _ob; }
		}
		#endregion
		#region IsPfsGoshn
		public bool IsPfsGoshn
		{
			get { return _tourOperator == "GO" && string.IsNullOrEmpty(_ticketNo) && _checkedIn && !_ob && !_ssr.Contains("ID2"); }
		}
		#endregion
		#region IsPfsGosho
		public bool IsPfsGosho
		{
			get { return _tourOperator == "GO" && string.IsNullOrEmpty(_ticketNo) && _checkedIn && _ob; }
		}
		#endregion
		#region IsPassengerApisEnabled
		public bool IsPassengerApisEnabled
		{
			// APIS applies only when a flight is attached and that flight has passenger APIS
			// enabled.
			get { return Flight != null && Flight.IsPassengerApisEnabled; }
		}
		#endregion
		#region HasSecurityTransactions
		public bool HasSecurityTransactions
		{
			get { return SecurityTransactions != null && SecurityTransactions.Count > 0; }
		}
		#endregion
		#region HasOverridenSecurityTransactions
		public bool HasOverridenSecurityTransactions
		{
			get { return SecurityTransactions != null && SecurityTransactions.HasOverridenTransactions; }
		}
		#endregion
		#region BoardStatus (SecurityBoardStatus)
		/// <summary>
		/// The checks run in a fixed order and the first failing one decides: deleted, health
		/// verification, health attestation, denied screening, incomplete API. Only after those
		/// come the per-country vetting rules.
		/// </summary>
		public SecurityBoardStatus BoardStatus
		{
			get
			{
				SecurityBoardStatus boardStatus = SecurityBoardStatus.NotSet;

				if (IsDeleted)
				{
					// Passenger has been deleted
					return SecurityBoardStatus.NotSet;

				}
				
				if (HasProhibitiveHealthCheckVerificationStatusForCheckIn)
				{
					// Vaccination Verification Status or Health Check Verification Status were 
					// not assigned or is set to a value that's prohibitive
					return SecurityBoardStatus.Denied;
				}

				if (HasProhibitiveHealthCheckAttestationStatus)
				{
					// Health Check Attestation Status wasn't assigned or is set to a value that's 
					// prohibitive
					return SecurityBoardStatus.Denied;
				}

				if (IsDeniedScreeningStatus)
				{
					// Passenger was flagged 'Denied Boarding' during check-in
					return SecurityBoardStatus.Denied;
				}
				
				if (!ApisComplete)
				{
					// Missing passenger complete flag which means no API/APP for passenger was done or
					// there was an issue completing an iAPI request
					return SecurityBoardStatus.Denied;
				}
				
				// Check to see if passenger is required to go through the country vetting process
				if (!IsPassengerApisEnabled || !Flight.HasPassengerSecurityRules || !Flight.PassengerSecurityRules.CombinedSecurityRule.HasSecurityClearanceRequirement)
				{
					// Destination isn't an API/APP country or doesn't require a security clearance
					return SecurityBoardStatus.Cleared;
				}
				else if (!HasSecurityTransactions)
				{
					// Destination requires security clearance at close-out but hasn't been vetted yet
					return SecurityBoardStatus.Denied;
				}
				else
				{
					foreach (var passengerSecurityRule in Flight.PassengerSecurityRules.CombinedSecurityRule)
					{
						if (passengerSecurityRule.IsSecurityClearanceForCloseOutRequired)
						{
							// && binds tighter than ||. The watchlist check therefore runs for
							// every Optional rule, and for Required rules only during an
							// interactive outage with no interactive transaction for that country.
							if (passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Optional || passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Required && ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(passengerSecurityRule.CountryEntity) && !SecurityTransactions.HasInteractiveVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
							{
								// Passenger hasn't been cleared against watchlists yet because 
								// either keeping dual channel vetting (iAPI AND Watchlists) is optional and vetting 
								// with iAPI didn't succeed or was inadvertantly FORCED to bypass due to 
								// an iAPI comms outage
								//
								// - OR -
								//
								// Vetting with iAPI failed because the carrier is experiencing an iAPI comms outage
								// and dual channel vetting is ON but iAPI is enabled for the route, so
								// watchlist vet it as interactive (INTW or INTT) has taken place

								if (!SecurityTransactions.HasWatchlistVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
								{
									// If we haven't watchlist vetted the pax then don't allow the pax to board yet
									return SecurityBoardStatus.Denied;
								}
							}
							
							// Without an outage, an interactive route needs its own interactive
							// vet transaction for each country, whatever watchlist results exist.
							if (passengerSecurityRule.TransmissionType == ApisTransmissionType.Interactive && !ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(passengerSecurityRule.CountryEntity) && !SecurityTransactions.HasInteractiveVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
							{
								// Passenger hasn't been cleared against iAPI vetting yet, vetting is required 
								// for the this route, and the carrier is not experiencing a comms outage
								return SecurityBoardStatus.Denied;
							}
						}
					}

					// When every rule is satisfied, the stored transactions decide. Secondary
					// screening can only lower Clear to ConditionalBoard and never raises a worse
					// status.
					boardStatus = SecurityTransactions.CurrentBoardStatus;

					// Check if passenger requires a secondary security screening before the 
					// passenger is cleared to board; overwrite board status if needed
					if (IsSecondaryScreeningStatus && boardStatus == SecurityBoardStatus.Cleared)
					{
						boardStatus = SecurityBoardStatus.Conditional;
					}

					// Passenger's security transactions are not set to a board status that prohibits boarding 
					return boardStatus;
				}
			}
		}
		#endregion
		#region BoardStatusRequirements (string)
		/// <summary>
		/// Unlike BoardStatus, this collects every unmet requirement as one line each instead of
		/// stopping at the first, so users see the full list.
		/// </summary>
		public string BoardStatusRequirements
		{
			get
			{
				StringBuilder securityRequirements = new StringBuilder();
				SecurityBoardStatus boardStatus = SecurityBoardStatus.NotSet;
				bool prohibitsBoarding = false;

				if (IsDeleted)
				{
					return string.Empty;
				}

				// This check also covers vaccination verification, which BoardStatus itself does
				// not test.
				if (HasProhibitiveVaccinationVerificationStatus)
				{
					// Vaccination Verification Status was not assigned or is set to a value 
					// that's prohibitive
					securityRequirements.AppendLine("Vaccination Status hasn't been verified");
					prohibitsBoarding = true;
				}

				if (HasProhibitiveHealthCheckVerificationStatusForCheckIn)
				{
					// Health Check Verification Status was not assigned or is set to a value 
					// that's prohibitive
					securityRequirements.AppendLine("Has a 'Prohibitive' Health Check Verification Status");
					prohibitsBoarding = true;
				}

				if (HasProhibitiveHealthCheckAttestationStatus)
				{
					// Health Check Attestation Status wasn't assigned or is set to a value that's 
					// prohibitive
					securityRequirements.AppendLine("Missing Health Check Passenger Attestation");
					prohibitsBoarding = true;
				}

				if (IsDeniedScreeningStatus)
				{
					// Passenger was flagged 'Denied Boarding' during check-in
					securityRequirements.AppendLine("Has a 'Denied Boarding' Screening Status");
					prohibitsBoarding = true;
				}

				if (!ApisComplete)
				{
					// Missing passenger complete flag which means no API/APP for passenger was done or
					// there was an issue completing an iAPI request
					securityRequirements.AppendLine("Doesn't have complete API/APP data");
					prohibitsBoarding = true;
				}


				// Check to see if passenger is required to go through the country vetting process
				if (IsPassengerApisEnabled && Flight.HasPassengerSecurityRules && Flight.PassengerSecurityRules.CombinedSecurityRule.HasSecurityClearanceRequirement)
				{
					// Verify required country level security clearability
					foreach (var passengerSecurityRule in Flight.PassengerSecurityRules.CombinedSecurityRule)
					{
						if (passengerSecurityRule.IsSecurityClearanceForCloseOutRequired)
						{
							if (passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Optional || passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Required && ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(passengerSecurityRule.CountryEntity) && !SecurityTransactions.HasInteractiveVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
							{
								// Passenger hasn't been cleared against watchlists yet because 
								// either keeping dual channel vetting (iAPI AND Watchlists) is optional and vetting 
								// with iAPI didn't succeed or was inadvertantly FORCED to bypass due to 
								// an iAPI comms outage
								//
								// - OR -
								//
								// Vetting with iAPI failed because the carrier is experiencing an iAPI comms outage
								// and dual channel vetting is ON but iAPI is enabled for the route, so
								// watchlist vet it as interactive (INTW or INTT) has taken place
								if (!SecurityTransactions.HasWatchlistVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
								{
									// If we haven't watchlist vetted the pax
									securityRequirements.AppendLine(string.Format("Has not been cleared against '{0}' Watchlists", passengerSecurityRule.CountryEntity));
									prohibitsBoarding = true;
								}
							}

							if (passengerSecurityRule.TransmissionType == ApisTransmissionType.Interactive && !ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(passengerSecurityRule.CountryEntity) && !SecurityTransactions.HasInteractiveVetTransactionsForCountry(passengerSecurityRule.CountryEntity))
							{
								// Passenger hasn't been cleared against iAPI vetting yet, vetting is required 
								// for the this route, and the carrier is not experiencing a comms outage
								securityRequirements.AppendLine(string.Format("Has not been processed through '{0}' iAPI system", passengerSecurityRule.CountryEntity));
								prohibitsBoarding = true;
							}
						}
					}
				}
				
				// The transaction-based board status is reported only when none of the checks
				// above blocked boarding, so a blocked passenger never also shows "Cleared to
				// Board".
				if (!prohibitsBoarding)
				{
					boardStatus = SecurityTransactions.CurrentBoardStatus;

					// Check if passenger requires a secondary security screening before the 
					// passenger is cleared to board; overwrite board status if needed
					if (IsSecondaryScreeningStatus && boardStatus == SecurityBoardStatus.Cleared)
					{
						securityRequirements.AppendLine("Cleared to Board but Secondary Screening is required");
					}
					else if (boardStatus == SecurityBoardStatus.Cleared)
					{
						securityRequirements.AppendLine("Cleared to Board");
					}
					else if (boardStatus == SecurityBoardStatus.Conditional)
					{
						securityRequirements.AppendLine("Cleared to Board but additional actions may need to be taken");
					}
					else if (boardStatus == SecurityBoardStatus.Denied)
					{
						securityRequirements.AppendLine("Has 'Do Not Board' vetting or travel document validation response");
					}
				}

				return securityRequirements.ToString();
			}
		}
		#endregion
		#region IsClearedToBoard
		public bool IsClearedToBoard
		{
			get
			{
				SecurityBoardStatus boardStatus = BoardStatus;

				// Both NotSet, which includes deleted passengers, and DoNotBoard count as not
				// cleared. Clear and ConditionalBoard count as cleared.
				return boardStatus != SecurityBoardStatus.NotSet && boardStatus != SecurityBoardStatus.Denied;
			}
		}
		#endregion
		#region VettingStatus (VetResult)
		public VetResult VettingStatus
		{
			get
			{
				if (IsDeleted || !HasSecurityTransactions)
				{
					return VetResult.NotSet;
				}

				return SecurityTransactions.CurrentVettingStatus;
			}
		}
		#endregion
		#region IsCleared (Boolean)
		public bool IsCleared
		{
			get { return !IsDeleted && VettingStatus == VetResult.Cleared; }
		}
		#endregion
		#region HasVettingStatusForCountry (Boolean)
		public bool HasVettingStatusForCountry(string countryEntity)
		{
			return SecurityTransactions.GetCurrentTransactions(countryEntity) != null;
		}
		#endregion
		#region IsSelectee (Boolean)
		public bool IsSelectee
		{
			get { return !IsDeleted && VettingStatus == VetResult.Selectee; }
		}
		#endregion
		#region IsInhibited (Boolean)
		public bool IsInhibited
		{
			get { return !IsDeleted && VettingStatus == VetResult.Inhibited; }
		}
		#endregion
		#region IsTsaPreCheck (Boolean)
		public bool IsTsaPreCheckForCountry(string countryEntity)
		{
			return !IsDeleted && IsInteractiveVetForCountry(countryEntity) && VettingStatus == VetResult.Known;
		}
		#endregion
		#region IsInsufficientData (Boolean)
		public bool IsInsufficientData
		{
			get { return !IsDeleted && VettingStatus == VetResult.Insufficient; }
		}
		#endregion

		#region IsInteractiveVetForCountry (Boolean)
		public bool IsInteractiveVetForCountry(string countryEntity)
		{
			return !IsDeleted && SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.iAPI) != null;
		}
		#endregion
		#region IsInteractiveVetOutageOverrideRequired (Boolean) (Not "NOT" of IsCleared)
		/// <summary>
		/// Checks to see if an iAPI comms outage for inhibit or insufficient results that requires an override
		/// is required for a given country vetting transaction
		/// </summary>
		/// <param name="countryEntity"></param>
		/// <returns></returns>
		public bool IsInteractiveVetOutageOverrideRequired(string countryEntity)
		{
			// An override is needed when there is no interactive vet for the country at all, or
			// the vet came back inhibited or with insufficient data.
			return !IsInteractiveVetForCountry(countryEntity) || IsInteractiveVetInhibitedForCountry(countryEntity) || IsInteractiveVetInsufficientForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveTravelDocVerificationOutageOverrideRequired (Boolean) (Not "NOT" of IsCleared)
		/// <summary>
		/// Checks to see if an iAPI comms outage for inhibit or insufficient results that requires an override
		/// is required for a given country vetting transaction
		/// </summary>
		/// <param name="countryEntity"></param>
		/// <returns></returns>
		public bool IsInteractiveTravelDocVerificationOutageOverrideRequired(string countryEntity)
		{
			// The same idea applied to travel-document validation: there is no interactive vet, or
			// it returned do-not-board for the document.
			return !IsInteractiveVetForCountry(countryEntity) || IsInteractiveTravelDocVerificationDoNoBoardForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveVetCleared (Boolean) 
		public bool IsInteractiveVetClearedForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetClearedForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveVetKnownTravelerForCountry
		public bool IsInteractiveVetKnownTravelerForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetKnownTravelerForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveVetSelecteeForCountry (Boolean) 
		public bool IsInteractiveVetSelecteeForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetSelecteeForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveVetInhibited (Boolean) 
		public bool IsInteractiveVetInhibited
		{
			get { return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInhibited; }
		}
		#endregion
		#region IsInteractiveVetInhibitedForCountry (Boolean) 
		public bool IsInteractiveVetInhibitedForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInhibitedForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveTravelDocVerificationDoNoBoardForCountry (Boolean )
		public bool IsInteractiveTravelDocVerificationDoNoBoardForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveTravelDocVerificationDoNotBoardForCountry(countryEntity);
		}
		#endregion
		#region IsVerifiedRequired (Boolean)
		public bool IsVerifiedRequired
		{
			// Needs verification only while not yet Verified and inhibited by interactive vetting
			// for some country. Setting Verified clears the requirement.
			get { return !IsDeleted && !_verified && IsInteractiveVetInhibited; }
		}
		#endregion
		#region IsVerifiedRequiredForCountry (Boolean)
		public bool IsVerifiedRequiredForCountry(string countryEntity)
		{
			return !IsDeleted && !_verified && IsInteractiveVetInhibitedForCountry(countryEntity);
		}
		#endregion
		#region IsInteractiveVetInsufficientForCountry (Boolean)
		public bool IsInteractiveVetInsufficientForCountry(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInsufficientForCountry(countryEntity);
		}
		#endregion
		#region IsWatchlistVetForCountry (Boolean)
		public bool IsWatchlistVetForCountry(string countryEntity)
		{
			return !IsDeleted && SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.Watchlists) != null;
		}
		#endregion
		#region IsWatchlistVetCleared
		public bool IsWatchlistVetCleared(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsWatchlistVetClearedForCountry(countryEntity);
		}
		#endregion
		#region IsWatchlistVetSelectee
		public bool IsWatchlistVetSelectee(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsWatchlistVetSelecteeForCountry(countryEntity);
		}
		#endregion
		#region IsWatchlistVetInhibited
		public bool IsWatchlistVetInhibited(string countryEntity)
		{
			return !IsDeleted && HasSecurityTransactions && SecurityTransactions.IsWatchlistVetInhibitedForCountry(countryEntity);
		}
		#endregion

		#region ApplicableHealthCheckFlights (FlightSegments)
		/// <summary>
		/// Walks the connection chain: this flight, then each onward booking's flight in turn. Only
		/// segments that have health-check requirements are kept.
		/// </summary>
		public FlightSegments ApplicableHealthCheckFlights
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = new FlightSegments();
				PassengerJourney connectingJourney = null;

				if (Flight != null && Flight.HasHealthCheckRequirements)
				{
					applicableHealthCheckFlights.AddFlightSegment(Flight);
				}

				connectingJourney = ConnectingFlightBooking;

				while (connectingJourney != null)
				{
					if (connectingJourney.FlightSegment != null && connectingJourney.FlightSegment.HasHealthCheckRequirements)
					{
						applicableHealthCheckFlights.Add(connectingJourney.FlightSegment);
					}

					// Moves to the next passenger in the chain. The loop ends when a passenger has
					// no further ConnectingFlightBooking.
					connectingJourney = connectingJourney.Passenger.ConnectingFlightBooking;
				}

				return applicableHealthCheckFlights;
			}
		}

		public bool HasApplicableHealthCheckFlights
		{
			// Rebuilds the whole connection chain on every read, as do the many health-check
			// properties that call ApplicableHealthCheckFlights.
			get { return ApplicableHealthCheckFlights.Count > 0; }
		}
		#endregion
		#region GetHealthCheckStatus (SecurityBoardStatus)
		/// <summary>
		/// Checks the passenger's highest health check verification and attestation statuses for a given
		/// activity type (check-in or boarding) and set as 'Clear' or 'DoNotBoard'
		/// </summary>
		/// <param name="activityType">HealthCheckRequirementsValidationActivityType</param>
		/// <returns>SecurityBoardStatus</returns>
		public SecurityBoardStatus GetHealthCheckStatus(HealthCheckRequirementsValidationActivityType activityType)
		{
			// Deleted passengers, and passengers with no health-check flights, are always Clear.
			if (IsDeleted || ApplicableHealthCheckFlights.Count == 0)
			{
				return SecurityBoardStatus.Cleared;
			}

			// Check Vaccination Verification Status
			if (activityType == HealthCheckRequirementsValidationActivityType.Boarding && HasProhibitiveVaccinationVerificationStatus)
			{
				return SecurityBoardStatus.Denied;
			}

			// Check Verification Status
			if (activityType == HealthCheckRequirementsValidationActivityType.CheckIn && HasProhibitiveHealthCheckVerificationStatusForCheckIn)
			{
				return SecurityBoardStatus.Denied;
			}
			
			if (activityType == HealthCheckRequirementsValidationActivityType.Boarding && HasProhibitiveHealthCheckVerificationStatusForBoarding)
			{
				return SecurityBoardStatus.Denied;
			}

			// Check Attestation Status
			if (HasProhibitiveHealthCheckAttestationStatus)
			{
				return SecurityBoardStatus.Denied;
			}

			// Pax cleared all requirements or there were none
			return SecurityBoardStatus.Cleared;
		}
		#endregion
		#region GetHealthCheckRequirements (string)
		/// <summary>
		/// Checks the passenger's highest health check verification and attestation statuses for a given
		/// activity type (check-in or boarding) and builds a message with the proper statuses to show users
		/// </summary>
		/// <param name="activityType">HealthCheckRequirementsValidationActivityType</param>
		/// <returns>string</returns>
		public string GetHealthCheckRequirements(HealthCheckRequirementsValidationActivityType activityType)
		{
			StringBuilder requirements = null;
			PassengerHealthCheckTransaction healthCheckTransaction = null;

			// No health-check flights gives an empty message, but a deleted passenger is not
			// excluded here as it is in GetHealthCheckStatus.
			if (ApplicableHealthCheckFlights.Count == 0)
			{
				return string.Empty;
			}

			requirements = new StringBuilder();

			// Check Vaccination Verification Status
			if (activityType == HealthCheckRequirementsValidationActivityType.Boarding && HasProhibitiveVaccinationVerificationStatus)
			{
				requirements.AppendLine("Vaccination Status hasn't been verified");
			}

			foreach (var applicableHealthCheckFlight in ApplicableHealthCheckFlights)
			{
				foreach (var healthCheckRule in applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule)
				{
					// Get the pax health check transaction that matches the rule (exact or fallback) for the health 
					// check rule being iterated over
					healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
					{
						HealthCheckRuleID = healthCheckRule.ID
					});

					// Check Verification Status
					if (!applicableHealthCheckFlight.IsHealthCheckVerificationOptional && healthCheckRule.IsVerificationRequired)
					{
						if (healthCheckTransaction == null)
						{
							requirements.AppendLine(string.Format("Missing Health Check Verification for '{0}'", healthCheckRule.CountryEntityWithRouting));
						}
						else if ((activityType == HealthCheckRequirementsValidationActivityType.CheckIn && !HealthCheckRule.ValidForCheckInHealthCheckVerificationStatuses.Contains(healthCheckTransaction.VerificationStatus)) || (activityType == HealthCheckRequirementsValidationActivityType.Boarding && !HealthCheckRule.ValidForBoardingHealthCheckVerificationStatuses.Contains(healthCheckTransaction.VerificationStatus)))
						{
							requirements.AppendLine(string.Format("{0} Verification Status: '{1}'", healthCheckTransaction.CountryEntityWithRouting, healthCheckTransaction.VerificationStatus.GetDescription()));
						}
					}

					// Check Attestation Status
					if (!applicableHealthCheckFlight.IsHealthCheckAttestationOptional && healthCheckRule.IsAttestationRequired)
					{
						if (healthCheckTransaction == null)
						{
							requirements.AppendLine(string.Format("Missing Health Check Attestation for '{0}'", healthCheckRule.CountryEntityWithRouting));
						}
						else if (healthCheckTransaction.IsProhibitiveAttestationStatus(DOB))
						{
							requirements.AppendLine(string.Format("{0} Attestation: '{1}'", healthCheckTransaction.CountryEntityWithRouting, healthCheckTransaction.AttestationResponseCaption));
						}
					}
				}
			}

			return requirements.ToString();
		}
		#endregion

		#region HasProhibitiveHealthCheckStatusForCheckIn (bool)
		public bool HasProhibitiveHealthCheckStatusForCheckIn
		{
			get { return GetHealthCheckStatus(HealthCheckRequirementsValidationActivityType.CheckIn) == SecurityBoardStatus.Denied; }
		}
		#endregion
		#region HasProhibitiveHealthCheckStatusForBoarding (bool)
		public bool HasProhibitiveHealthCheckStatusForBoarding
		{
			get { return GetHealthCheckStatus(HealthCheckRequirementsValidationActivityType.Boarding) == SecurityBoardStatus.Denied; }
		}
		#endregion
		#region HasVaccinationRequirement (bool)
		public bool HasVaccinationRequirement
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

				return applicableHealthCheckFlights.Count > 0 && applicableHealthCheckFlights.HasHealthCheckRequirements && !applicableHealthCheckFlights.IsHealthCheckVerificationOptional && applicableHealthCheckFlights.IsHealthCheckVaccinationRequired && applicableHealthCheckFlights.Any(x => x.HealthCheckRules.CombinedHealthCheckRule.IsPassengerVaccinationRequired(DOB));
			}
		}
		#endregion
		#region HasProhibitiveVaccinationVerificationStatus (bool)
		public bool HasProhibitiveVaccinationVerificationStatus
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

				return applicableHealthCheckFlights.Count > 0 && applicableHealthCheckFlights.HasHealthCheckRequirements && !applicableHealthCheckFlights.IsHealthCheckVerificationOptional && applicableHealthCheckFlights.IsHealthCheckVaccinationRequired && applicableHealthCheckFlights.Any(x => x.HealthCheckRules.CombinedHealthCheckRule.IsPassengerVaccinationRequired(DOB)) && !IsHealthCheckVaccinationVerified;
			}
		}
		#endregion
		#region HealthCheckVerificationStatus (HealthCheckVerificationStatus)
		/// <summary>
		/// Inspects all of the passenger's health check transactions and retrieves the highest priority 
		/// status of them all
		/// 
		/// It will only include passenger health check transactions (record or fallback) that match the
		/// country/routing that's within the passenger's condition, plus it also looks at the country/routing
		/// of the transactions the passenger is currently boarding for (parent only)
		/// </summary>
		public HealthCheckVerificationStatus HealthCheckVerificationStatus
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
				PassengerHealthCheckTransaction healthCheckTransaction = null;
				bool allNotVerificationRequired = true;
				bool atLeastOneManualVerifyRequired = false;
				bool atLeastOneManualVerifyOverride = false;
				bool atLeastOneOverrideRequired = false;

				// Returns NotSet whenever health check does not apply, is optional or needs no
				// verification. NotSet must be in the allowed lists for such passengers to pass.
				if (IsDeleted || applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || applicableHealthCheckFlights.IsHealthCheckVerificationOptional || !applicableHealthCheckFlights.IsHealthCheckVerificationRequired)
				{
					// Health Check is does not apply or is optional, so return the default status
					return HealthCheckVerificationStatus.NotApplicable;
				}

				foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
				{
					foreach (var healthCheckRule in applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule)
					{
						// Get the pax health check transaction that matches the rule (exact or fallback) for the health 
						// check rule being iterated over
						healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
						{
							HealthCheckRuleID = healthCheckRule.ID
						});

						if (healthCheckRule.IsVerificationRequired)
						{
							allNotVerificationRequired = false;

							if (healthCheckTransaction == null)
							{
								// No transaction for a rule that requires verification
								atLeastOneManualVerifyRequired = true;
							}
							else
							{
								// "continue" inside this switch moves on to the next rule in the
								// foreach. The flags only ever turn on, so the order of rules does
								// not change the result.
								switch (healthCheckTransaction.VerificationStatus)
								{
									case HealthCheckVerificationStatus.NotApplicable:
									case HealthCheckVerificationStatus.ManualVerifyRequired:
										atLeastOneManualVerifyRequired = true;
										continue;
									case HealthCheckVerificationStatus.ManualVerifyOverride:
										atLeastOneManualVerifyOverride = true;
										continue;
									case HealthCheckVerificationStatus.OverrideRequired:
										atLeastOneOverrideRequired = true;
										continue;
									default:
										continue;
								}
							}
						}
					}
				}

				// Severity order, from most to least severe: OverrideRequired,
				// ManualVerifyRequired, ManualVerifyOverride, Verified. Verified is returned only
				// when every required rule has a transaction in some other status.
				if (allNotVerificationRequired)
				{
					return HealthCheckVerificationStatus.NotApplicable;
				}
				else if (atLeastOneOverrideRequired)
				{
					return HealthCheckVerificationStatus.OverrideRequired;
				}
				else if (atLeastOneManualVerifyRequired)
				{
					return HealthCheckVerificationStatus.ManualVerifyRequired;
				}
				else if (atLeastOneManualVerifyOverride)
				{
					return HealthCheckVerificationStatus.ManualVerifyOverride;
				}
				else
				{
					return HealthCheckVerificationStatus.Pass;
				}
			}
		}
		#endregion
		#region HasProhibitiveHealthCheckVerificationStatus (bool)
		public bool HasProhibitiveHealthCheckVerificationStatusForCheckIn
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

				return applicableHealthCheckFlights.Count > 0 && !applicableHealthCheckFlights.IsHealthCheckVerificationOptional && !HealthCheckRule.ValidForCheckInHealthCheckVerificationStatuses.Contains(HealthCheckVerificationStatus);
			}
		}

		public bool HasProhibitiveHealthCheckVerificationStatusForBoarding
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

				return applicableHealthCheckFlights.Count > 0 && !applicableHealthCheckFlights.IsHealthCheckVerificationOptional && !HealthCheckRule.ValidForBoardingHealthCheckVerificationStatuses.Contains(HealthCheckVerificationStatus);
			}
		}
		#endregion
		#region HasAllHealthCheckVerificationStatus (bool)
		public bool HasAllHealthCheckVerificationStatus(HealthCheckVerificationStatus verificationStatusToCheck)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

			if (IsDeleted || applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || !HasHealthCheckTransactions)
			{
				return false;
			}

			// Every transaction the passenger holds is checked, not only those matching the
			// applicable rules. Transactions from other flights therefore count as well.
			return HealthCheckTransactions.All(x => x.VerificationStatus.Equals(verificationStatusToCheck));
		}
		#endregion
		#region HasAnyHealthCheckVerificationStatus (bool)
		public bool HasAnyHealthCheckVerificationStatus(List<HealthCheckVerificationStatus> verificationStatusesToCheck)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

			if (IsDeleted || applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || !HasHealthCheckTransactions)
			{
				return false;
			}

			return HealthCheckTransactions.Any(x => verificationStatusesToCheck.Contains(x.VerificationStatus));
		}
		#endregion
		#region HasHealthCheckVerificationRemarks (Boolean)
		public bool HasHealthCheckVerificationRemarks
		{
			get { return HasHealthCheckTransactions && HealthCheckTransactions.HasVerificationRemarks; }
		}
		#endregion
		#region HealthCheckVerificationRemarks (String)
		public string HealthCheckVerificationRemarks
		{
			get
			{
				string allHealthCheckVerificationRemarks = string.Empty;

				if (HasHealthCheckVerificationRemarks)
				{
					foreach (var healthCheckTransaction in HealthCheckTransactions)
					{
						if (healthCheckTransaction.HasVerificationRemarks)
						{
							// Remarks from every transaction, one per line. The final Trim removes
							// the trailing newline.
							allHealthCheckVerificationRemarks = allHealthCheckVerificationRemarks + healthCheckTransaction.VerificationRemarks + Environment.NewLine;
						}
					}
				}

				return allHealthCheckVerificationRemarks.Trim();
			}
		}
		#endregion
		#region HealthCheckAttestationStatus (HealthCheckAttestationStatus)
		/// <summary>
		/// Inspects all of the passenger's health check transactions and retrieves the highest priority 
		/// status of them all
		/// 
		/// It will only include passenger health check transactions (record or fallback) that match the
		/// country/routing that's within the passenger's condition, plus it also looks at the country/routing
		/// of the transactions the passenger is currently boarding for (parent only)
		/// </summary>
		public HealthCheckAttestationStatus HealthCheckAttestationStatus
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
				PassengerHealthCheckTransaction healthCheckTransaction = null;
				bool allNotAttestationRequired = true;

				// Unlike the verification status, deleted passengers are not excluded here.
				if (applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || applicableHealthCheckFlights.IsHealthCheckAttestationOptional || !applicableHealthCheckFlights.IsHealthCheckAttestationRequired)
				{
					// Health Check is does not apply or is optional, so return the default status
					return HealthCheckAttestationStatus.NotApplicable;
				}

				foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
				{
					foreach (var healthCheckRule in applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule)
					{
						if (healthCheckRule.IsAttestationRequired)
						{
							if (DOB.HasValue)
							{
								// Determine minors and see if they meet the minor start age to complete a health attestation 
								if (Conversion.MonthsDifference(DOB.Value, DateTime.Today) < healthCheckRule.AttestationMinorStartAgeTotalMonths)
								{
									continue;
								}
							}

							// For a given Vetting or Travel Doc Validation response message, a pax can have multiple ACERs for
							// a given country if the multiple ZYV CRS elements have different countries for that passenger
							// that were identified by ARK, so we have to check each one for a given country and see if there's
							// at least one prohibitive status
							allNotAttestationRequired = false;

							// Get the pax health check transaction that matches the rule (exact or fallback) for the health 
							// check rule being iterated over
							healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
							{
								HealthCheckRuleID = healthCheckRule.ID
							});

							if (healthCheckTransaction == null || healthCheckTransaction.AttestationResponse == null)
							{
								// Returns at the first rule that is missing a response or not
								// clear to board. Later rules are not inspected, so one failing
								// rule is enough to block.
								return HealthCheckAttestationStatus.ResponseRequired;
							}
							else if (!healthCheckTransaction.AttestationResponse.IsClearToBoard)
							{
								return HealthCheckAttestationStatus.DNB;
							}
						}
					}
				}

				// Cleared only if at least one rule needed attestation and all of those passed. If
				// every rule was skipped by age, the result is NotSet.
				if (!allNotAttestationRequired)
				{
					// There was at least one code that was required to board and all have passed which means 
					// the pax can board (they don't need other codes), so return CLEARED
					return HealthCheckAttestationStatus.Cleared;
				}
				else
				{
					return HealthCheckAttestationStatus.NotApplicable;
				}
			}
		}
		#endregion
		#region HasProhibitiveHealthCheckAttestationStatus (bool)
		public bool HasProhibitiveHealthCheckAttestationStatus
		{
			get
			{
				FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;

				return applicableHealthCheckFlights.Count > 0 && !applicableHealthCheckFlights.IsHealthCheckAttestationOptional && !HealthCheckRule.ValidForBoardingHealthCheckAttestationStatuses.Contains(HealthCheckAttestationStatus);
			}
		}
		#endregion

		#region GetHealthCheckRuleRequirementsForBoarding (string)
		/// <summary>
		/// Checks the passenger's health check verification and attestation for a given rule and builds
		/// a message with the proper statuses to show users
		/// </summary>
		/// <returns>string</returns>
		public string GetHealthCheckRuleRequirementsForBoarding(Guid healthCheckRuleID)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
			StringBuilder requirements = null;
			HealthCheckRule healthCheckRule = null;
			PassengerHealthCheckTransaction healthCheckTransaction = null;

			if (applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements)
			{
				return string.Empty;
			}

			requirements = new StringBuilder();
			
			foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
			{
				// Get the health check rule that matches the rule in question
				healthCheckRule = applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule.SingleOrNull(x => x.ID.Equals(healthCheckRuleID));

				if (healthCheckRule != null)
				{
					// Check Vaccination Verification Status
					if (healthCheckRule.IsVaccinationRequired && HasProhibitiveVaccinationVerificationStatus)
					{
						requirements.AppendLine("Vaccination Card hasn't been verified");
					}

					// Check Verification Status
					healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
					{
						HealthCheckRuleID = healthCheckRule.ID
					});

					if (!applicableHealthCheckFlight.IsHealthCheckVerificationOptional && healthCheckRule.IsVerificationRequired)
					{
						if (healthCheckTransaction == null)
						{
							requirements.AppendLine("Missing Health Check Verification");
						}
						else if (!HealthCheckRule.ValidForBoardingHealthCheckVerificationStatuses.Contains(healthCheckTransaction.VerificationStatus))
						{
							requirements.AppendLine(string.Format("Verification Status: '{0}'", healthCheckTransaction.VerificationStatus.GetDescription()));
						}
					}

					// Check Attestation Status
					if (!applicableHealthCheckFlight.IsHealthCheckAttestationOptional && healthCheckRule.IsAttestationRequired)
					{
						if (healthCheckTransaction == null)
						{
							requirements.AppendLine("Missing Health Check Attestation");
						}
						else if (healthCheckTransaction.IsProhibitiveAttestationStatus(DOB))
						{
							requirements.AppendLine(string.Format("Attestation: '{0}'", healthCheckTransaction.AttestationResponseCaption));
						}
					}
				}
			}

			return requirements.ToString();
		}
		#endregion
		#region GetHealthCheckRuleStatusForBoarding
		/// <summary>
		/// Checks the passenger's health check verification and attestation for a given rule and sets
		/// the status to an SecurityBoardStatus equivalent
		/// </summary>
		/// <returns>string</returns>
		public SecurityBoardStatus GetHealthCheckRuleStatusForBoarding(Guid healthCheckRuleID)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
			HealthCheckRule healthCheckRule = null;

			if (applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements)
			{
				return SecurityBoardStatus.Cleared;
			}

			foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
			{
				// Get the health check rule that matches the rule in question
				healthCheckRule = applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule.SingleOrNull(x => x.ID.Equals(healthCheckRuleID));

				if (healthCheckRule != null)
				{

					// Vaccination is taken from the passenger-wide status, not from this rule
					// alone, whenever the rule requires vaccination.
					if (healthCheckRule.IsVaccinationRequired && HasProhibitiveVaccinationVerificationStatus)
					{
						return SecurityBoardStatus.Denied;
					}

					// Check Verification Status
					if (!applicableHealthCheckFlight.IsHealthCheckVerificationOptional && !HealthCheckRule.ValidForBoardingHealthCheckVerificationStatuses.Contains(GetHealthCheckRuleVerificationStatus(healthCheckRuleID)))
					{
						return SecurityBoardStatus.Denied;
					}

					// Check Attestation Status
					if (!applicableHealthCheckFlight.IsHealthCheckAttestationOptional && !HealthCheckRule.ValidForBoardingHealthCheckAttestationStatuses.Contains(GetHealthCheckRuleAttestationStatus(healthCheckRuleID)))
					{
						return SecurityBoardStatus.Denied;
					}
				}
			}

			// Pax cleared all requirements or there were none
			return SecurityBoardStatus.Cleared;
		}
		#endregion
		#region GetHealthCheckRuleVerificationStatus
		/// <summary>
		/// Inspects the passenger's health check transaction that matches the rule passed in and determines
		/// the status of it
		/// 
		/// It will only include passenger health check transactions (record or fallback) that match the
		/// country/routing that's within the passenger's condition, plus it also looks at the country/routing
		/// of the transactions the passenger is currently boarding for (parent only)
		/// </summary>
		public HealthCheckVerificationStatus GetHealthCheckRuleVerificationStatus(Guid healthCheckRuleID)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
			HealthCheckRule healthCheckRule = null;
			PassengerHealthCheckTransaction healthCheckTransaction = null;
			// For a given Vetting or Travel Doc Validation response message, a pax can have multiple ACERs for
			// a given country (hence why this method takes in a GUID:HealthCheckRuleID) if the multiple ZYV 
			// CRS elements have different countries for that passenger that were identified by ARK, so we have 
			// to check each one for a given country and see if there's at least one prohibitive status
			bool atLeastOneManualVerifyRequired = false;
			bool atLeastOneManualVerifyOverride = false;
			bool atLeastOneVerified = false;
			bool atLeastOneOverrideRequired = false;

			if (applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || applicableHealthCheckFlights.IsHealthCheckVerificationOptional)
			{
				// Health Check is does not apply or is optional, so return the default status
				return HealthCheckVerificationStatus.NotApplicable;
			}
			
			foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
			{
				// Get the health check rule that matches the rule in question
				healthCheckRule = applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule.SingleOrNull(x => x.ID.Equals(healthCheckRuleID));

				// Rules that do not require verification are ignored. If none match, the result is
				// NotSet.
				if (healthCheckRule != null && healthCheckRule.IsVerificationRequired)
				{
					// Since this method is HealthCheckRule specific, only look for transactions that match the
					// rule in question and not a combined set of HealthCheckRule's for 
					// multiple flights/country routings this way no matter whether the pax matches a record or
					// a fallback, it's going to match the health check rule passed in so the result is always 
					// relevant to the issuance
					healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
					{
						HealthCheckRuleID = healthCheckRule.ID
					});

					if (healthCheckTransaction == null || healthCheckTransaction.VerificationStatus == HealthCheckVerificationStatus.ManualVerifyRequired)
					{
						// No transaction for the rule or it still requires a manual verification
						atLeastOneManualVerifyRequired = true;
					}
					else if (healthCheckTransaction.VerificationStatus == HealthCheckVerificationStatus.Pass)
					{
						// There was at least one rule issued and the pax is still verified one so don't inspect the other verification statuses
						atLeastOneVerified = true;
					}
					else if (healthCheckTransaction.VerificationStatus == HealthCheckVerificationStatus.OverrideRequired)
					{
						// There was at least one rule issued and the document is still NOT verified so don't inspect the other verification statuses
						atLeastOneOverrideRequired = true;
					}
					else if (healthCheckTransaction.VerificationStatus == HealthCheckVerificationStatus.ManualVerifyOverride)
					{
						// There was at least one rule issues and then all the rules issued where overridden, but maybe there
						// was more than one rule and at least one wasn't overridden, so don't return yet in case we find
						// a stronger status like VERIFIED
						atLeastOneManualVerifyOverride = true;
					}
				}
			}

			// If there are both ManualVerifyRequired and ManualVerifyOverride then all rules issued were not verified and
			// not all overriden, hence, assume there is an ManualVerifyRequired
			if (atLeastOneOverrideRequired)
			{
				return HealthCheckVerificationStatus.OverrideRequired;
			}
			else if (atLeastOneManualVerifyRequired)
			{
				return HealthCheckVerificationStatus.ManualVerifyRequired;
			}
			else if (atLeastOneManualVerifyOverride)
			{
				return HealthCheckVerificationStatus.ManualVerifyOverride;
			}
			else if (atLeastOneVerified)
			{
				return HealthCheckVerificationStatus.Pass;
			}
			else
			{
				return HealthCheckVerificationStatus.NotApplicable;
			}
		}
		#endregion
		#region GetHealthCheckRuleAttestationStatus
		/// <summary>
		/// Inspects the passenger's health check transaction that matches the rule passed in and determines
		/// the status of it
		/// 
		/// It will only include passenger health check transactions (record or fallback) that match the
		/// country/routing that's within the passenger's condition, plus it also looks at the country/routing
		/// of the transactions the passenger is currently boarding for (parent only)
		/// </summary>
		public HealthCheckAttestationStatus GetHealthCheckRuleAttestationStatus(Guid healthCheckRuleID)
		{
			FlightSegments applicableHealthCheckFlights = ApplicableHealthCheckFlights;
			HealthCheckRule healthCheckRule = null;
			PassengerHealthCheckTransaction healthCheckTransaction = null;
			// For a given Vetting or Travel Doc Validation response message, a pax can have multiple ACERs for
			// a given country (hence why this method takes in a GUID:HealthCheckRuleID) if the multiple ZYV 
			// CRS elements have different countries for that passenger that were identified by ARK, so we have 
			// to check each one for a given country and see if there's at least one prohibitive status
			bool atLeastOneNullOrPassClearAttestationResponse = false;
			bool atLeastOneDNBAttestationResponse = false;
			bool atLeastOneResponseRequiredAttestationResponse = false;

			if (applicableHealthCheckFlights.Count == 0 || !applicableHealthCheckFlights.HasHealthCheckRequirements || applicableHealthCheckFlights.IsHealthCheckAttestationOptional)
			{
				// Health Check is does not apply or is optional, so return the default status
				return HealthCheckAttestationStatus.NotApplicable;
			}

			foreach (var applicableHealthCheckFlight in applicableHealthCheckFlights)
			{
				// Get the health check rule that matches the rule in question
				healthCheckRule = applicableHealthCheckFlight.HealthCheckRules.CombinedHealthCheckRule.SingleOrNull(x => x.ID.Equals(healthCheckRuleID));

				if (healthCheckRule != null && healthCheckRule.IsAttestationRequired)
				{
					if (DOB.HasValue)
					{
						// Determine minors and see if they meet the minor start age to complete a health attestation 
						if (Conversion.MonthsDifference(DOB.Value, DateTime.Today) < healthCheckRule.AttestationMinorStartAgeTotalMonths)
						{
							continue;
						}
					}

					// Since this method is HealthCheckRule specific, only look for transactions that match the
					// rule in question and not a combined set of HealthCheckRule's for 
					// multiple flights/country routings this way no matter whether the pax matches a record or
					// a fallback, it's going to match the health check rule passed in so the result is always 
					// relevant to the issuance
					healthCheckTransaction = HealthCheckTransactions.GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter()
					{
						HealthCheckRuleID = healthCheckRule.ID
					});

					if (healthCheckTransaction == null || healthCheckTransaction.AttestationResponse == null)
					{
						// Don't return ResponseRequired status here because we want to check all the health check rules 
						// this way if there's a status that's prohibitive on one it will be known
						atLeastOneResponseRequiredAttestationResponse = true;
					}
					else if (!healthCheckTransaction.AttestationResponse.IsClearToBoard)
					{
						// If there was a DO NOT BOARD on one of the rules then don't return yet in case a CLEARED was issued
						// on a rule that's being checked after this current rule
						atLeastOneDNBAttestationResponse = true;
					}
					else
					{
						// There was at least one rule issued and the pax is still cleared so don't inspect the other attestation responses
						atLeastOneNullOrPassClearAttestationResponse = true;
					}
				}
			}
			
			// ResponseRequired outranks DNB, which outranks Cleared. Unlike
			// HealthCheckAttestationStatus, every segment is inspected before deciding.
			if (atLeastOneResponseRequiredAttestationResponse)
			{
				// An ACER is still required, don't check the prohibitve
				return HealthCheckAttestationStatus.ResponseRequired;
			}
			else if (atLeastOneDNBAttestationResponse)
			{
				// There was an ACER that's a DO NOT BOARD and then possibly one or more CLEARED, but maybe there
				// was more than one rule and at least one wasn't overridden, so don't return yet in case
				// there's at least one CLEARED (atLeastOneNullOrPassClearAttestationResponse is true)
				return HealthCheckAttestationStatus.DNB;
			}
			else if (atLeastOneNullOrPassClearAttestationResponse)
			{
				// There was one or more ACER that's CLEARED
				return HealthCheckAttestationStatus.Cleared;
			}
			else
			{
				return HealthCheckAttestationStatus.NotApplicable;
			}
		}
		#endregion

		#region IsRegularScreeningStatus (Boolean)
		public bool IsRegularScreeningStatus
		{
			get { return !IsDeleted && ScreeningStatus == PassengerScreenStatus.Regular; }
		}
		#endregion
		#region IsSecondaryScreeningStatus (Boolean)
		public bool IsSecondaryScreeningStatus
		{
			get { return !IsDeleted && ScreeningStatus == PassengerScreenStatus.Secondary; }
		}
		#endregion
		#region IsDeniedScreeningStatus (Boolean)
		public bool IsDeniedScreeningStatus
		{
			get { return !IsDeleted && ScreeningStatus == PassengerScreenStatus.Denied; }
		}
		#endregion
		#region HasProhibitiveScreeningStatus (Boolean)
		public bool HasProhibitiveScreeningStatus
		{
			get { return IsSecondaryScreeningStatus || IsDeniedScreeningStatus; }
		}
		#endregion
		#region HasProhibitiveScreeningStatusWithRemarks (Boolean)
		public bool HasProhibitiveScreeningStatusWithRemarks
		{
			get { return HasProhibitiveScreeningStatus && !string.IsNullOrEmpty(ScreeningRemarks); }
		}
		#endregion
		#region HasScreeningRemarks (Boolean)
		public bool HasScreeningRemarks
		{
			get { return !string.IsNullOrEmpty(ScreeningRemarks); }
		}
		#endregion
		#region HasAssignedScreeningStatus
		public bool HasAssignedScreeningStatus
		{
			get { return !IsDeleted && ScreeningStatus != PassengerScreenStatus.NotSet; }
		}
		#endregion
		#region IsLapInfant
		public bool IsLapInfant
		{
			get
			{
				if (Type == PassengerType.Infant)
				{
					// An infant is a lap infant when it has no "INFS" SSR code and no assigned
					// seat.
					return (SsrCodes == null || !SsrCodes.Contains("INFS")) && string.IsNullOrEmpty(_seat);
				}
				else
				{
					return false;
				}
			}
		}
		#endregion
		#region IsDependentWithParent
		public bool IsDependentWithParent
		{
			get
			{
				return (Type == PassengerType.Infant || IsSeatMapChild) && ParentID != Guid.Empty;
			}
		}
		#endregion
		#region IsDependentWithNoParent
		public bool IsDependentWithNoParent
		{
			get
			{
				return (Type == PassengerType.Infant || IsSeatMapChild) && ParentID == Guid.Empty;
			}
		}
		#endregion
		#region IsSeatMapChild
		public bool IsSeatMapChild
		{
			get
			{
				if (Flight != null && !string.IsNullOrEmpty(Age))
				{
					// When age can be worked out, the flight's age band decides: child age up to
					// seat-map child age, both ends inclusive, whatever Type says. Without a
					// flight or a DOB, Type decides.
					return Age.ToNullSafeByte(0) >= Flight.ChildAge && Age.ToNullSafeByte(0) <= Flight.SeatMapChildAge;
				}
				else
				{
					return Type == PassengerType.Child;
				}
			}
		}
		#endregion
		#region IsSeatMapChild
		public PassengerType SeatMapPassengerType
		{
			get
			{
				if (IsSeatMapChild)
				{
					return PassengerType.Child;
				}
				else
				{
					return Type;
				}
			}
		}
		#endregion		
		#region SeatMapPassengerTypeDescription
		public string SeatMapPassengerTypeDescription
		{
			get
			{
				PassengerType type = SeatMapPassengerType;
				string description = string.Empty;

				if (type == PassengerType.Adult)
				{
					description = "Adult";
				}
				else if (type == PassengerType.Child)
				{
					description = "Child";
				}
				else if (type == PassengerType.Infant)
				{
					description = "Infant";
				}

				return description;
			}
		}
		#endregion
		#region ErrorMessage (String)
		public string ErrorMessage
		{
			// Identifies the passenger by sequence number, followed by a line break, so that
			// messages about several passengers can be appended one after another.
			get { return "Passenger #: " + _seqNo + Environment.NewLine; }
		}
		#endregion
#endregion
		#endregion

		#region Overridden Functions
		public override string ToString()
		{
			return string.Format("Seq No: {0} | Name: {1} | DOB: {2} | UID: {3} | Seat: {4}",
				SeqNo,
				FullName,
				Formatting.FormatDate(DOB, DateFormat.DayDashShortMonthDashYear, "dd-MMM-yyyy"),
				UID,
				!string.IsNullOrEmpty(Seat) ? Seat : PnlSeat);
		}
		#endregion

		#region IsDirty() Override
		public override bool IsDirty
		{
			// Clearing dirty also clears the change flags and the dirty state of the owned
			// addresses, documents and onward flights. HasNameChanged is left as it is.
			set
			{
				// Added to support setting a Pax when new instance
				if (value == false)
				{
					_hasApiInfoChanged = false;
					_hasTimaticInfoChanged = false;
					_hasHealthCheckAttestationChanged = false;
					_hasContactDetailsChanged = false;
					// TravelDocuments and OntoFlights build new collections from the same four
					// document and two itinerary objects. Setting IsDirty on the collection is
					// expected to reach those objects.
					this.HomeAddress.IsDirty = false;
					this.DestinationAddress.IsDirty = false;
					this.TravelDocuments.IsDirty = false;
					this.OntoFlights.IsDirty = false;
				}

				base.IsDirty = value;
			}
			get
			{
				// The passenger is dirty if it is, or if any owned object is. Bags are filtered
				// from the flight on each read.
				if (base.IsDirty == true || this.HomeAddress.IsDirty == true || this.DestinationAddress.IsDirty == true || this.TravelDocuments.IsDirty == true || this.OntoFlights.IsDirty == true
					|| (this.Bags != null && this.Bags.IsDirty == true) || (this.Biometrics != null && this.Biometrics.IsDirty == true)
					|| (this.Ancillaries != null && this.Ancillaries.IsDirty == true))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		#endregion

		#region Flags
		#region HasNameChanged (Boolean)
		public bool HasNameChanged
		{
			get { return _hasNameChanged; }
			set { _hasNameChanged = value; }
		}
		#endregion
		#region HasApiInfoChanged (Boolean) - N/A
		public bool HasApiInfoChanged
		{
			// API info also counts as changed when the destination address or any travel document
			// is dirty, or when the contact details changed.
			get { return _hasApiInfoChanged || DestinationAddress.IsDirty || TravelDocuments.IsDirty || this.HasContactDetailsChanged; }
			set { _hasApiInfoChanged = value; }
		}
		#endregion
		#region HasTimaticInfoChanged (Boolean) - N/A
		public bool HasTimaticInfoChanged
		{
			get { return _hasTimaticInfoChanged || TravelDocuments.IsDirty; }
			set { _hasTimaticInfoChanged = value; }
		}
		#endregion
		#region HasHealthCheckAttestationChanged (Boolean) - N/A
		public bool HasHealthCheckAttestationChanged
		{
			get { return _hasHealthCheckAttestationChanged; }
			set { _hasHealthCheckAttestationChanged = value; }
		}
		#endregion
		#region HasContactDetailsChanged (Boolean) - N/A
		public bool HasContactDetailsChanged
		{
			get { return _hasContactDetailsChanged; }
			set { _hasContactDetailsChanged = value; }
		}
		#endregion
		#endregion

		#region Event Handlers
		void PassengerName_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "LastName" || e.PropertyName == "FirstName" || e.PropertyName == "MiddleName")
			{
				_hasNameChanged = true;
			}
		}

		void PassengerInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only these names raise the API flag. A new API-relevant property has to be added
			// here to trigger resending.
			if (e.PropertyName == "Verified" || e.PropertyName == "PNR" || e.PropertyName == "RedressNo" || e.PropertyName == "TravelerNo" || e.PropertyName == "LastName" || e.PropertyName == "FirstName" || e.PropertyName == "MiddleName" || e.PropertyName == "DOB" || e.PropertyName == "Gender" || e.PropertyName == "Nationality" || e.PropertyName == "Residence" || e.PropertyName == "Origin" || e.PropertyName == "Destination" || e.PropertyName == "Clearance" || e.PropertyName == "InTransit")
			{
				_hasApiInfoChanged = true;
			}
		}

		void TimaticInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Nationality" || e.PropertyName == "Residence")
			{
				_hasTimaticInfoChanged = true;
			}
		}

		void HealthCheckAttestationStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Runs on every property change of the passenger, whatever the property name, and sets
			// the flag whenever the health-check transactions are dirty at that moment.
			if (HealthCheckTransactions.IsDirty)
			{
				_hasHealthCheckAttestationChanged = true;
			}
		}

		void ContactDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsContactDetailsUnavailable" || e.PropertyName == "Telephone" || e.PropertyName == "Telephone2" || e.PropertyName == "Email")
			{
				_hasContactDetailsChanged = true;
			}
		}
		#endregion

		#region Public Methods

		#region Copy passenger
		/// <summary>
		/// Copy's only the fields that are used during a meet/greet to manifest a new passenger.  
		/// 
		/// Does NOT copy the following:
		///     ID, FlightID, FlightSegmentNo, Flight, ParentID, UID, SeqNo, XXNos, SSRs, Check-In/BP/OB/Verified
		///     Fields, Biometrics, Ancillaries
		/// </summary>
		/// <remarks>
		///     Since this method assigns the various fields that will get set when a new pax is created, 
		///     it's like running through the Load method.  If a new field is needed that's better to have 
		///     assigned when loading a new pax, it should also be assigned in this method.  
		/// </remarks>
		/// <returns>Passenger</returns>
		public Passenger Copy(bool includeSeat = false)
		{
			Passenger passenger = new Passenger();

			// The following fields/object properties are assigned because they are set when 
			// the pax is attached to the flight/connects, etc
			passenger.TourOperator = TourOperator;
			passenger.ReservationID = ReservationID;
			passenger.Reservation = Reservation;
			passenger.ExternalID = ExternalID;
			passenger.BookingNo = BookingNo;
			passenger.FreqFlyerID = FreqFlyerID;
			passenger.PNR = PNR;
			// RedressNo is set before RedressNumbers. Its setter first fills the copy's own
			// dictionary, and the next line then replaces that dictionary with this passenger's.
			passenger.RedressNo = RedressNo;
			passenger.RedressNumbers = RedressNumbers;
			passenger.TravelerNo = TravelerNo;
			passenger.KnownTravelerNumbers = KnownTravelerNumbers;
			passenger.FacePhoto = FacePhoto;
			passenger.IsChipFacePhoto = IsChipFacePhoto;

			// PNL Name Information
			passenger.PnlReservation = PnlReservation;
			passenger.PnlName = PnlName;
			passenger.PnlGroupID = PnlGroupID;
			passenger.PnlLastName = PnlLastName;
			passenger.PnlFirstName = PnlFirstName;

			// Passenger Data
			// Travel Document 1
			passenger.LastName = LastName;
			passenger.FirstName = FirstName;
			passenger.MiddleName = MiddleName;
			passenger.BpLastName = BpLastName;
			passenger.BpFirstName = BpFirstName;
			passenger.DOB = DOB;
			passenger.Type = Type;
			passenger.Gender = Gender;
			passenger.Weight = Weight;
			passenger.Nationality = Nationality;
			passenger.Residence = Residence;
			// Manifested Routing and Clearance
			passenger.Origin = Origin;
			passenger.Destination = Destination;
			passenger.Clearance = Clearance;
			// Connections
			passenger.OntoFlight1.CopyFrom(OntoFlight1);
			passenger.OntoFlight2.CopyFrom(OntoFlight2);
			// Addresses
			passenger.HomeAddress.CopyFrom(HomeAddress);
			passenger.InTransit = InTransit;
			passenger.DestinationAddress.CopyFrom(DestinationAddress);
			// Travel Documents
			passenger.TravelDocument1.CopyFrom(TravelDocument1);
			passenger.TravelDocument2.CopyFrom(TravelDocument2);
			// Ticketing and Frequent Flyer
			passenger.TicketNo = TicketNo;
			passenger.FareClass = FareClass;
			passenger.FreqFlyerCarrierCode = FreqFlyerCarrierCode;
			passenger.FreqFlyerNo = FreqFlyerNo;
			passenger.FreqFlyerStatus = FreqFlyerStatus;
			// SSRs
			passenger.SSR = SSR;
			// Contact Details
			passenger.Telephone = Telephone;
			passenger.Telephone2 = Telephone2;
			passenger.Email = Email;
			// Health Check
			passenger.HealthCheckVaccinationStatus = HealthCheckVaccinationStatus;
			passenger.HealthCheckVaccinationVerificationStatus = HealthCheckVaccinationVerificationStatus;
			passenger.HealthCheckTestResult = HealthCheckTestResult;
			passenger.HealthCheckTestVerificationStatus = HealthCheckTestVerificationStatus;
			// Health-check transactions are copied through Copy() rather than assigned as a
			// reference.
			passenger.HealthCheckTransactions = HealthCheckTransactions.Copy();
			// Contact Tracing
			passenger.IsContactTracingSent = IsContactTracingSent;
			// Remarks
			passenger.Remarks = Remarks;
			// If the pax being replaced isn't a resulting DepIr, we will get existing info and
			// carry it over to the new pax, including the seat
			if (includeSeat)
			{
				passenger.PnlSeat = PnlSeat;
				passenger.Seat = Seat;
			}

			return passenger;
		}
		#endregion

		#region ADL Update
		/// <summary>
		/// Updates the existing pax with passenger data received from ADL
		/// </summary>
		/// <param name="flightSegment">FlightSegment</param>
		/// <param name="chgPassenger">Passenger</param>
		public bool AdlUpdate(FlightSegment flightSegment, Passenger chgPassenger)
		{
			// Merges a change record from the reservation list. Empty or default values on the
			// incoming passenger never clear existing data. Most text fields are compared
			// case-insensitively, and the return value tells whether anything changed.
			bool isPassengerChanged = false;

			// TourOperator
			if (!string.IsNullOrEmpty(chgPassenger.TourOperator) && !this.TourOperator.Equals(chgPassenger.TourOperator, StringComparison.OrdinalIgnoreCase))
			{
				this.TourOperator = chgPassenger.TourOperator;
				isPassengerChanged = true;
			}
			// RedressNumbers
			if (chgPassenger.HasRedressNumbers && !FormattedRedressNumbers.Equals(chgPassenger.FormattedRedressNumbers, StringComparison.OrdinalIgnoreCase))
			{
				RedressNumbers = chgPassenger.RedressNumbers;
				isPassengerChanged = true;
			}
			else
			{
				// RedressNo
				if (!string.IsNullOrEmpty(chgPassenger.RedressNo) && !RedressNo.Equals(chgPassenger.RedressNo, StringComparison.OrdinalIgnoreCase))
				{
					RedressNo = chgPassenger.RedressNo;
					isPassengerChanged = true;
				}
			}
			// KnownTravelerNumbers
			if (chgPassenger.HasKnownTravelerNumbers && !FormattedKnownTravelerNumbers.Equals(chgPassenger.FormattedKnownTravelerNumbers, StringComparison.OrdinalIgnoreCase))
			{
				KnownTravelerNumbers = chgPassenger.KnownTravelerNumbers;
				isPassengerChanged = true;
			}
			else
			{
				// TravelerNo
				if (!string.IsNullOrEmpty(chgPassenger.TravelerNo) && !TravelerNo.Equals(chgPassenger.TravelerNo, StringComparison.OrdinalIgnoreCase))
				{
					TravelerNo = chgPassenger.TravelerNo;
					isPassengerChanged = true;
				}
			}
			// LastName
			if (!string.IsNullOrEmpty(chgPassenger.LastName) && !LastName.Equals(chgPassenger.LastName, StringComparison.OrdinalIgnoreCase))
			{
				LastName = chgPassenger.LastName;
				isPassengerChanged = true;
			}
			// FirstName
			if (!string.IsNullOrEmpty(chgPassenger.FirstName) && !FirstName.Equals(chgPassenger.FirstName, StringComparison.OrdinalIgnoreCase))
			{
				FirstName = chgPassenger.FirstName;
				isPassengerChanged = true;
			}
			// MiddleName
			if (!string.IsNullOrEmpty(chgPassenger.MiddleName) && !MiddleName.Equals(chgPassenger.MiddleName, StringComparison.OrdinalIgnoreCase))
			{
				MiddleName = chgPassenger.MiddleName;
				isPassengerChanged = true;
			}
			// DOB
			if (chgPassenger.DOB.HasValue && (!DOB.HasValue || (DOB.HasValue && !DOB.Value.Equals(chgPassenger.DOB))))
			{
				DOB = chgPassenger.DOB;
				isPassengerChanged = true;
			}
			// Type
			if (chgPassenger.Type != PassengerType.NotSet && !Type.Equals(chgPassenger.Type))
			{
				Type = chgPassenger.Type;
				isPassengerChanged = true;
			}
			// Gender
			if (!string.IsNullOrEmpty(chgPassenger.Gender) && !Gender.Equals(chgPassenger.Gender, StringComparison.OrdinalIgnoreCase))
			{
				Gender = chgPassenger.Gender;
				isPassengerChanged = true;
			}
			// Nationality
			if (!string.IsNullOrEmpty(chgPassenger.Nationality) && !Nationality.Equals(chgPassenger.Nationality, StringComparison.OrdinalIgnoreCase))
			{
				Nationality = chgPassenger.Nationality;
				isPassengerChanged = true;
			}
			// Residence
			if (!string.IsNullOrEmpty(chgPassenger.Residence) && !Residence.Equals(chgPassenger.Residence, StringComparison.OrdinalIgnoreCase))
			{
				Residence = chgPassenger.Residence;
				isPassengerChanged = true;
			}
			// Travel Document 1
			// DocCode
			if (chgPassenger.TravelDocument1.TypeID != 0 && !TravelDocument1.TypeID.Equals(chgPassenger.TravelDocument1.TypeID))
			{
				TravelDocument1.TypeID = chgPassenger.TravelDocument1.TypeID;
				isPassengerChanged = true;
			}
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument1.DocCode) && !TravelDocument1.DocCode.Equals(chgPassenger.TravelDocument1.DocCode))
			{
				TravelDocument1.DocCode = chgPassenger.TravelDocument1.DocCode;
				isPassengerChanged = true;
			}
			// DocNo
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument1.DocNo) && !TravelDocument1.DocNo.Equals(chgPassenger.TravelDocument1.DocNo, StringComparison.OrdinalIgnoreCase))
			{
				TravelDocument1.DocNo = chgPassenger.TravelDocument1.DocNo;
				isPassengerChanged = true;
			}
			// DocIssue
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument1.DocIssue) && !TravelDocument1.DocIssue.Equals(chgPassenger.TravelDocument1.DocIssue, StringComparison.OrdinalIgnoreCase))
			{
				TravelDocument1.DocIssue = chgPassenger.TravelDocument1.DocIssue;
				isPassengerChanged = true;
			}
			// DocExpiry
			if (chgPassenger.TravelDocument1.DocExpiry.HasValue && (!TravelDocument1.DocExpiry.HasValue || (TravelDocument1.DocExpiry.HasValue && !TravelDocument1.DocExpiry.Value.Equals(chgPassenger.TravelDocument1.DocExpiry))))
			{
				TravelDocument1.DocExpiry = chgPassenger.TravelDocument1.DocExpiry;
				isPassengerChanged = true;
			}
			// Travel Document 2
			// DocCode
			if (chgPassenger.TravelDocument2.TypeID != 0 && !TravelDocument2.TypeID.Equals(chgPassenger.TravelDocument2.TypeID))
			{
				TravelDocument2.TypeID = chgPassenger.TravelDocument2.TypeID;
				isPassengerChanged = true;
			}
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument2.DocCode) && !TravelDocument2.DocCode.Equals(chgPassenger.TravelDocument2.DocCode))
			{
				TravelDocument2.DocCode = chgPassenger.TravelDocument2.DocCode;
				isPassengerChanged = true;
			}
			// DocNo
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument2.DocNo) && !TravelDocument2.DocNo.Equals(chgPassenger.TravelDocument2.DocNo, StringComparison.OrdinalIgnoreCase))
			{
				TravelDocument2.DocNo = chgPassenger.TravelDocument2.DocNo;
				isPassengerChanged = true;
			}
			// DocIssue
			if (!string.IsNullOrEmpty(chgPassenger.TravelDocument2.DocIssue) && !TravelDocument2.DocIssue.Equals(chgPassenger.TravelDocument2.DocIssue, StringComparison.OrdinalIgnoreCase))
			{
				TravelDocument2.DocIssue = chgPassenger.TravelDocument2.DocIssue;
				isPassengerChanged = true;
			}
			// DocExpiry
			if (chgPassenger.TravelDocument2.DocExpiry.HasValue && (!TravelDocument2.DocExpiry.HasValue || (TravelDocument2.DocExpiry.HasValue && !TravelDocument2.DocExpiry.Value.Equals(chgPassenger.TravelDocument2.DocExpiry))))
			{
				TravelDocument2.DocExpiry = chgPassenger.TravelDocument2.DocExpiry;
				isPassengerChanged = true;
			}
			// DestinationAddress
			// Street1
			if (!string.IsNullOrEmpty(chgPassenger.DestinationAddress.Street1) && !DestinationAddress.Street1.Equals(chgPassenger.DestinationAddress.Street1, StringComparison.OrdinalIgnoreCase))
			{
				DestinationAddress.Street1 = chgPassenger.DestinationAddress.Street1;
				isPassengerChanged = true;
			}
			// City
			if (!string.IsNullOrEmpty(chgPassenger.DestinationAddress.City) && !DestinationAddress.City.Equals(chgPassenger.DestinationAddress.City, StringComparison.OrdinalIgnoreCase))
			{
				DestinationAddress.City = chgPassenger.DestinationAddress.City;
				isPassengerChanged = true;
			}
			// StateCode
			if (!string.IsNullOrEmpty(chgPassenger.DestinationAddress.StateCode) && !DestinationAddress.StateCode.Equals(chgPassenger.DestinationAddress.StateCode, StringComparison.OrdinalIgnoreCase))
			{
				DestinationAddress.StateCode = chgPassenger.DestinationAddress.StateCode;
				isPassengerChanged = true;
			}
			// PostalCode
			if (!string.IsNullOrEmpty(chgPassenger.DestinationAddress.PostalCode) && !DestinationAddress.PostalCode.Equals(chgPassenger.DestinationAddress.PostalCode, StringComparison.OrdinalIgnoreCase))
			{
				DestinationAddress.PostalCode = chgPassenger.DestinationAddress.PostalCode;
				isPassengerChanged = true;
			}
			// CountryCode
			if (!string.IsNullOrEmpty(chgPassenger.DestinationAddress.CountryCode) && !DestinationAddress.CountryCode.Equals(chgPassenger.DestinationAddress.CountryCode, StringComparison.OrdinalIgnoreCase))
			{
				DestinationAddress.CountryCode = chgPassenger.DestinationAddress.CountryCode;
				isPassengerChanged = true;
			}
			// TicketNo
			if (!string.IsNullOrEmpty(chgPassenger.TicketNo) && !TicketNo.Equals(chgPassenger.TicketNo, StringComparison.OrdinalIgnoreCase))
			{
				TicketNo = chgPassenger.TicketNo;
				isPassengerChanged = true;
			}
			// FareClass
			if (!string.IsNullOrEmpty(chgPassenger.FareClass) && !FareClass.Equals(chgPassenger.FareClass, StringComparison.OrdinalIgnoreCase))
			{
				FareClass = chgPassenger.FareClass;
				isPassengerChanged = true;
			}
			// FreqFlyerCarrierCode
			if (!string.IsNullOrEmpty(chgPassenger.FreqFlyerCarrierCode) && !FreqFlyerCarrierCode.Equals(chgPassenger.FreqFlyerCarrierCode, StringComparison.OrdinalIgnoreCase))
			{
				FreqFlyerCarrierCode = chgPassenger.FreqFlyerCarrierCode;
				isPassengerChanged = true;
			}
			// FreqFlyerNo
			if (!string.IsNullOrEmpty(chgPassenger.FreqFlyerNo) && !FreqFlyerNo.Equals(chgPassenger.FreqFlyerNo, StringComparison.OrdinalIgnoreCase))
			{
				FreqFlyerNo = chgPassenger.FreqFlyerNo;
				isPassengerChanged = true;
			}
			// FreqFlyerStatus
			if (!string.IsNullOrEmpty(chgPassenger.FreqFlyerStatus) && !FreqFlyerStatus.Equals(chgPassenger.FreqFlyerStatus, StringComparison.OrdinalIgnoreCase))
			{
				FreqFlyerStatus = chgPassenger.FreqFlyerStatus;
				isPassengerChanged = true;
			}
			// Seat
			if (!string.IsNullOrEmpty(chgPassenger.Seat) && !Seat.Equals(chgPassenger.Seat, StringComparison.OrdinalIgnoreCase))
			{
				// An existing seat is replaced only while departure is more than the carrier's
				// cutoff away; a cutoff of 0 disables the limit. For example, with a 60-minute
				// cutoff, an ADL arriving 45 minutes before departure leaves the seat unchanged.
				// An empty seat is always filled.
				if (string.IsNullOrEmpty(Seat) || (flightSegment.Carrier.IgnoreAdlSeatChangePriorToDepartureInMinutes == 0 || flightSegment.MinutesToDeparture > flightSegment.Carrier.IgnoreAdlSeatChangePriorToDepartureInMinutes))
				{
					Seat = chgPassenger.Seat;
					isPassengerChanged = true;
				}
			}
			// PnlSeat
			if (!string.IsNullOrEmpty(chgPassenger.PnlSeat) && !PnlSeat.Equals(chgPassenger.PnlSeat, StringComparison.OrdinalIgnoreCase))
			{
				PnlSeat = chgPassenger.PnlSeat;
				isPassengerChanged = true;
			}
			// Onto Flight 1 - FlightNo
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight1.FlightNo) && !OntoFlight1.FlightNo.Equals(chgPassenger.OntoFlight1.FlightNo, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight1.FlightNo = chgPassenger.OntoFlight1.FlightNo;
				isPassengerChanged = true;
			}
			// Onto Flight 1 - ScheduledDepartureTime
			if (chgPassenger.OntoFlight1.ScheduledDepartureTime.HasValue && (!OntoFlight1.ScheduledDepartureTime.HasValue || (OntoFlight1.ScheduledDepartureTime.HasValue && !OntoFlight1.ScheduledDepartureTime.Value.Equals(chgPassenger.OntoFlight1.ScheduledDepartureTime))))
			{
				OntoFlight1.ScheduledDepartureTime = chgPassenger.OntoFlight1.ScheduledDepartureTime;
				isPassengerChanged = true;
			}
			// Onto Flight 1 - OriginIATA
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight1.OriginIATA) && !OntoFlight1.OriginIATA.Equals(chgPassenger.OntoFlight1.OriginIATA, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight1.OriginIATA = chgPassenger.OntoFlight1.OriginIATA;
				isPassengerChanged = true;
			}
			// Onto Flight 1 - DestinationIATA
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight1.DestinationIATA) && !OntoFlight1.DestinationIATA.Equals(chgPassenger.OntoFlight1.DestinationIATA, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight1.DestinationIATA = chgPassenger.OntoFlight1.DestinationIATA;
				isPassengerChanged = true;
			}
			// Onto Flight 2 - FlightNo
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight2.FlightNo) && !OntoFlight2.FlightNo.Equals(chgPassenger.OntoFlight2.FlightNo, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight2.FlightNo = chgPassenger.OntoFlight2.FlightNo;
				isPassengerChanged = true;
			}
			// Onto Flight 2 - ScheduledDepartureTime
			if (chgPassenger.OntoFlight2.ScheduledDepartureTime.HasValue && (!OntoFlight2.ScheduledDepartureTime.HasValue || (OntoFlight2.ScheduledDepartureTime.HasValue && !OntoFlight2.ScheduledDepartureTime.Value.Equals(chgPassenger.OntoFlight2.ScheduledDepartureTime))))
			{
				OntoFlight2.ScheduledDepartureTime = chgPassenger.OntoFlight2.ScheduledDepartureTime;
				isPassengerChanged = true;
			}
			// Onto Flight 2 - OriginIATA
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight2.OriginIATA) && !OntoFlight2.OriginIATA.Equals(chgPassenger.OntoFlight2.OriginIATA, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight2.OriginIATA = chgPassenger.OntoFlight2.OriginIATA;
				isPassengerChanged = true;
			}
			// Onto Flight 2 - DestinationIATA
			if (!string.IsNullOrEmpty(chgPassenger.OntoFlight2.DestinationIATA) && !OntoFlight2.DestinationIATA.Equals(chgPassenger.OntoFlight2.DestinationIATA, StringComparison.OrdinalIgnoreCase))
			{
				OntoFlight2.DestinationIATA = chgPassenger.OntoFlight2.DestinationIATA;
				isPassengerChanged = true;
			}
			// SSR
			if (!string.IsNullOrEmpty(chgPassenger.SSR) && !SSR.Equals(chgPassenger.SSR, StringComparison.OrdinalIgnoreCase))
			{
				// SSR codes are only added, never removed, so codes missing from the ADL stay on
				// the passenger.
				string[] uiSsrCodes = chgPassenger.SSR.ToNullSafeString("").Split(new string[] { ",", " ", "/", "\\", "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();

				foreach (string uiSsrCode in uiSsrCodes)
				{
					// This is a substring test on the whole SSR text, so a code already contained
					// in a longer code counts as present and is not added.
					if (!this.SSR.Contains(uiSsrCode))
					{
						AddSsrCode(uiSsrCode);
						isPassengerChanged = true;
					}
				}
			}
			// ApisComplete
			if (!ApisComplete.Equals(chgPassenger.ApisComplete))
			{
				ApisComplete = chgPassenger.ApisComplete;
				isPassengerChanged = true;
			}
			// ReservationRemarks
			if (!string.IsNullOrEmpty(chgPassenger.ReservationRemarks) && !ReservationRemarks.Equals(chgPassenger.ReservationRemarks, StringComparison.OrdinalIgnoreCase))
			{
				ReservationRemarks = chgPassenger.ReservationRemarks;
				isPassengerChanged = true;
			}
			// Remarks
			if (!string.IsNullOrEmpty(chgPassenger.Remarks) && !Remarks.Equals(chgPassenger.Remarks, StringComparison.OrdinalIgnoreCase))
			{
				Remarks = chgPassenger.Remarks;
				isPassengerChanged = true;
			}
			// CheckedIn
			if (!CheckedIn.Equals(chgPassenger.CheckedIn))
			{
				CheckedIn = chgPassenger.CheckedIn;
				isPassengerChanged = true;
			}
			// CheckInLocation
			if (chgPassenger.CheckInLocation != CheckInType.NotSet && !CheckInLocation.Equals(chgPassenger.CheckInLocation))
			{
				CheckInLocation = chgPassenger.CheckInLocation;
				isPassengerChanged = true;
			}
			// IsUpdatedByAdl
			if (isPassengerChanged == true)
			{
				IsUpdatedByAdl = true;
			}

			return isPassengerChanged;
		}
		#endregion

		#region Remote Check In Passenger Update
		/// <summary>
		/// Updates only important fields for a paxlist update
		/// </summary>
		/// <remarks>
		/// This first checks only for the most frequently changed data from a UI and then update only
		/// the fields we care about.
		/// 
		/// Ensure the IF statement compares all the fields we care about to what is coming from Remote
		/// Check In without commenting out ones we don't update
		/// </remarks>
		public bool IsRemoteCheckInPassengerChanged(Passenger remoteCheckInPax)
		{
			// Exact, case-sensitive comparisons. Any difference in these fields, even letter case,
			// counts as a change. BagCount is derived from the flight's bags on both objects.
			if (this.RedressNo.Equals(remoteCheckInPax.RedressNo) &&
				this.TravelerNo.Equals(remoteCheckInPax.TravelerNo) &&
				this.MiddleName.Equals(remoteCheckInPax.MiddleName) &&
				this.DOB.Equals(remoteCheckInPax.DOB) &&
				this.Gender.Equals(remoteCheckInPax.Gender) &&
				this.Nationality.Equals(remoteCheckInPax.Nationality) &&
				this.Residence.Equals(remoteCheckInPax.Residence) &&
				this.TravelDocument1.TypeID.Equals(remoteCheckInPax.TravelDocument1.TypeID) &&
				this.TravelDocument1.DocNo.Equals(remoteCheckInPax.TravelDocument1.DocNo) &&
				this.TravelDocument1.DocExpiry.Equals(remoteCheckInPax.TravelDocument1.DocExpiry) &&
				this.TravelDocument1.DocIssue.Equals(remoteCheckInPax.TravelDocument1.DocIssue) &&
				this.TravelDocument2.TypeID.Equals(remoteCheckInPax.TravelDocument2.TypeID) &&
				this.TravelDocument2.DocNo.Equals(remoteCheckInPax.TravelDocument2.DocNo) &&
				this.TravelDocument2.DocExpiry.Equals(remoteCheckInPax.TravelDocument2.DocExpiry) &&
				this.TravelDocument2.DocIssue.Equals(remoteCheckInPax.TravelDocument2.DocIssue) &&
				this.InTransit.Equals(remoteCheckInPax.InTransit) &&
				this.DestinationAddress.IsEquals(remoteCheckInPax.DestinationAddress) &&
				this.Seat.Equals(remoteCheckInPax.Seat) &&
				this.BagCount.Equals(remoteCheckInPax.BagCount) &&
				this.SSR.Equals(remoteCheckInPax.SSR) &&
				this.Telephone.Equals(remoteCheckInPax.Telephone) &&
				this.Email.Equals(remoteCheckInPax.Email) &&
				this.HealthCheckVaccinationStatus.Equals(remoteCheckInPax.HealthCheckVaccinationStatus) &&
				this.HealthCheckVaccinationVerificationStatus.Equals(remoteCheckInPax.HealthCheckVaccinationVerificationStatus) &&
				this.Weight.Equals(remoteCheckInPax.Weight))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public void RemoteCheckInPassengerUpdate(Passenger remoteCheckInPax)
		{
			// Overwrites these fields unconditionally, including with empty values. RedressNumbers
			// is assigned before RedressNo so the single-number setter then merges its "USA" entry
			// into the incoming dictionary.
			RedressNumbers = remoteCheckInPax.RedressNumbers;
			RedressNo = remoteCheckInPax.RedressNo;
			KnownTravelerNumbers = remoteCheckInPax.KnownTravelerNumbers;
			TravelerNo = remoteCheckInPax.TravelerNo;
			MiddleName = remoteCheckInPax.MiddleName;
			DOB = remoteCheckInPax.DOB;
			Type = remoteCheckInPax.Type;
			Gender = remoteCheckInPax.Gender;
			Nationality = remoteCheckInPax.Nationality;
			Residence = remoteCheckInPax.Residence;

			// Contact Details
			Telephone = remoteCheckInPax.Telephone;
			Email = remoteCheckInPax.Email;

			// Travel Document 1
			TravelDocument1.CopyFrom(remoteCheckInPax.TravelDocument1);

			// An invalid document from remote check-in is cleared rather than kept half-filled.
			if (!TravelDocument1.IsValid)
			{
				TravelDocument1.ClearTravelDocument();
			}

			// Travel Document 2
			TravelDocument2.CopyFrom(remoteCheckInPax.TravelDocument2);

			if (!TravelDocument2.IsValid)
			{
				TravelDocument2.ClearTravelDocument();
			}

			// Addresses
			InTransit = remoteCheckInPax.InTransit;
			DestinationAddress.CopyFrom(remoteCheckInPax.DestinationAddress);

			// Weight
			Weight = remoteCheckInPax.Weight;
		}
		#endregion

		#region Mobile Update
		/// <summary>
		/// Updates the existing pax with passenger data received from a passenger in Mobile
		/// </summary>
		/// <param name="mobilePax">Existing Passenger Data</param>
		/// <param name="flightSegment">The current flight segment</param>
		public void MobileUpdate(Passenger mobilePax, FlightSegment flightSegment)
		{
			// Correction or additional dat from APIS
			ExternalIatciID = mobilePax.ExternalIatciID;
			PNR = mobilePax.PNR;
			Verified = mobilePax.Verified;
			RedressNumbers = mobilePax.RedressNumbers;
			RedressNo = mobilePax.RedressNo;
			KnownTravelerNumbers = mobilePax.KnownTravelerNumbers;
			TravelerNo = mobilePax.TravelerNo;
			SeqNo = mobilePax.SeqNo;


			LastName = mobilePax.LastName;
			FirstName = mobilePax.FirstName;
			MiddleName = mobilePax.MiddleName;
			DOB = mobilePax.DOB;

			// An unknown type is worked out from DOB using the segment's age limits. Without a
			// DOB, the existing Type is kept.
			if (mobilePax.Type == PassengerType.NotSet)
			{
				SetTypeFromDOB(flightSegment.ChildAge, flightSegment.AdultAge);
			}
			else
			{
				Type = mobilePax.Type;
			}

			Gender = mobilePax.Gender;
			Nationality = mobilePax.Nationality;
			Residence = mobilePax.Residence;

			// Routing and Clearence
			Origin = mobilePax.Origin;
			Destination = mobilePax.Destination;
			Clearance = mobilePax.Clearance;
			OfacCodeID = mobilePax.OfacCodeID;
			TravelCategoryID = mobilePax.TravelCategoryID;
			ReturnFlightNo = mobilePax.ReturnFlightNo;
			ReturnFlightDate = mobilePax.ReturnFlightDate;

			// Connections
			OntoFlight1.CopyFrom(mobilePax.OntoFlight1);
			OntoFlight2.CopyFrom(mobilePax.OntoFlight2);

			// Address and Document Info
			HomeAddress.CopyFrom(mobilePax.HomeAddress);
			InTransit = mobilePax.InTransit;
			DestinationAddress.CopyFrom(mobilePax.DestinationAddress);
			TravelDocument1.CopyFrom(mobilePax.TravelDocument1);
			TravelDocument2.CopyFrom(mobilePax.TravelDocument2);

			// Booking and Ticketing
			TicketNo = mobilePax.TicketNo;
			FareClass = mobilePax.FareClass;

			// Frequent Flyer Information
			FreqFlyerCarrierCode = mobilePax.FreqFlyerCarrierCode;
			FreqFlyerNo = mobilePax.FreqFlyerNo;
			FreqFlyerStatus = mobilePax.FreqFlyerStatus;

			// Check-In Information
			Seat = mobilePax.Seat;
			SeatingZone = mobilePax.SeatingZone;
			SSR = mobilePax.SSR;
			ApisComplete = mobilePax.ApisComplete;
			CheckedIn = mobilePax.CheckedIn;
			CheckInLocation = mobilePax.CheckInLocation;
			CheckInTimestamp = mobilePax.CheckInTimestamp;
			CheckInUsername = mobilePax.CheckInUsername;

			//Health Check Information
			HealthCheckVaccinationStatus = mobilePax.HealthCheckVaccinationStatus;
			HealthCheckVaccinationVerificationStatus = mobilePax.HealthCheckVaccinationVerificationStatus;
			HealthCheckTestResult = mobilePax.HealthCheckTestResult;
			HealthCheckTestVerificationStatus = mobilePax.HealthCheckTestVerificationStatus;
			HealthCheckTransactions = mobilePax.HealthCheckTransactions.Copy();

			// Contact Details
			Email = mobilePax.Email;
			Telephone = mobilePax.Telephone;
			Telephone2 = mobilePax.Telephone2;

			// Status Flags
			BP = mobilePax.BP;
			BT = mobilePax.BT;
			OB = mobilePax.OB;
			OBTimestamp = mobilePax.OBTimestamp;
			Remarks = mobilePax.Remarks;

			// BCBP
			BCBP = mobilePax.BCBP;

			// Deleted
			IsDeleted = mobilePax.IsDeleted;
		}
		#endregion

		#region Copy Through Check In Passenger
		public void UpdateFromThroughCheckInPassenger(Passenger throughPassenger)
		{
			SecurityNo = throughPassenger.SecurityNo;
			// Copies identity, document and contact data from the through check-in passenger.
			// Seat, check-in and vetting state are not copied.
			RedressNumbers = throughPassenger.RedressNumbers;
			RedressNo = throughPassenger.RedressNo;
			KnownTravelerNumbers = throughPassenger.KnownTravelerNumbers;
			TravelerNo = throughPassenger.TravelerNo;
			LastName = throughPassenger.LastName;
			FirstName = throughPassenger.FirstName;
			MiddleName = throughPassenger.MiddleName;
			DOB = throughPassenger.DOB;
			Type = throughPassenger.Type;
			Gender = throughPassenger.Gender;
			Nationality = throughPassenger.Nationality;
			Residence = throughPassenger.Residence;
			HomeAddress.CopyFrom(throughPassenger.HomeAddress);
			DestinationAddress.CopyFrom(throughPassenger.DestinationAddress);
			TravelDocument1.CopyFrom(throughPassenger.TravelDocument1);
			TravelDocument2.CopyFrom(throughPassenger.TravelDocument2);
			SSR = throughPassenger.SSR;
			
			// Contact Details
			Telephone = throughPassenger.Telephone;
			Telephone2 = throughPassenger.Telephone2;
			Email = throughPassenger.Email;
			
			// Link back to the through check-in passenger
			IntoConnectingPassengerID = throughPassenger.ID;
			// This has to be done dynamically since CustomData needs to be in the main assembly of the
			// application. If it's set in this assembly then when the serialized passenger is sent back
			// to the app, there would be an error when trying to deserialize this property since it wouldn't
			// be able to find the CustomData object in the calling assembly
			((dynamic)CustomData).ThroughPassenger = throughPassenger;
		}
		#endregion

		#region Gender Utilities
		public void SetGenderFromName(string name)
		{
			string nameTitle = ParseTitleFromName(name);

			if (!string.IsNullOrEmpty(nameTitle))
			{
				// Only these titles set a gender. Any other title, or none, leaves Gender
				// unchanged.
				if (nameTitle.Equals("MR", StringComparison.OrdinalIgnoreCase))
				{
					// Set to male
					Gender = GenderType.Male.GetDescription();
				}
				else if (nameTitle.Equals("MS", StringComparison.OrdinalIgnoreCase) || nameTitle.Equals("MRS", StringComparison.OrdinalIgnoreCase) || nameTitle.Equals("MISS", StringComparison.OrdinalIgnoreCase))
				{
					// Set to female
					Gender = GenderType.Female.GetDescription();
				}
			}
		}
		#endregion

		#region Name Utilities
		public static string ParseTitleFromName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return string.Empty;
			}

			// Check each space separated piece of the name
			foreach (string namePiece in name.Split(' '))
			{
				// Matches any space-separated piece that ends with a title, so "JOHNMR" yields
				// "MR". The first matching piece wins.
				if (namePiece.ToUpper().EndsWith("MR"))
				{
					return "MR";
				}
				else if (namePiece.ToUpper().EndsWith("MS"))
				{
					return "MS";
				}
				else if (namePiece.ToUpper().EndsWith("MRS"))
				{
					return "MRS";
				}
				else if (namePiece.ToUpper().EndsWith("MISS"))
				{
					return "MISS";
				}
			}

			return string.Empty;
		}

		public static string RemoveTitleFromName(string name, string separator = " ")
		{
			List<string> namePieces = null;

			if (string.IsNullOrEmpty(name))
			{
				return string.Empty;
			}

			namePieces = name.SplitToList(separator);

			for (int index = 0; index <= namePieces.Count - 1; index++)
			{
				if (namePieces[index].ToUpper().EndsWith("MISS"))
				{
					// Strips the title suffix from each piece, testing longer titles first. For
					// example "JOHNMR" becomes "JOHN" and "ANNMISS" becomes "ANN".
					namePieces[index] = namePieces[index].Substring(0, namePieces[index].Length - 4);
				}
				else if (namePieces[index].ToUpper().EndsWith("MRS"))
				{
					namePieces[index] = namePieces[index].Substring(0, namePieces[index].Length - 3);
				}
				else if (namePieces[index].ToUpper().EndsWith("MR") || namePieces[index].ToUpper().EndsWith("MS"))
				{
					namePieces[index] = namePieces[index].Substring(0, namePieces[index].Length - 2);
				}
			}

			return string.Join(separator, namePieces);
		}
		#endregion

		#region Type & DOB Utilities
		public static PassengerType GetTypeFromDOB(DateTime? dob, byte childAge, byte adultAge)
		{
			int age = 0;
			PassengerType type = PassengerType.NotSet;

			// Age in whole years as of today. With childAge 2 and adultAge 12: age 1 is Infant, 5
			// is Child, and 12 or more is Adult. A negative age gives Unknown.
			age = Conversion.YearsDifference(dob, DateTime.Today);

			if (age < 0)
			{
				type = PassengerType.NotSet;
			}
			else if (age < childAge)
			{
				type = PassengerType.Infant;
			}
			else if (age < adultAge)
			{
				type = PassengerType.Child;
			}
			else
			{
				type = PassengerType.Adult;
			}

			return type;
		}

		public void SetTypeFromDOB(byte childAge, byte adultAge)
		{
			if(DOB.HasValue)
			{
				Type = GetTypeFromDOB(DOB, childAge, adultAge);
			}
		}
		#endregion

		#region Residence
		public void SetResidenceToNationality()
		{
			if (string.IsNullOrEmpty(Residence) && !string.IsNullOrEmpty(Nationality))
			{
				Residence = Nationality;
			}
		}
		#endregion

		#region Remarks
		public void AddRemarks(string remarks)
		{
			if (!string.IsNullOrEmpty(remarks))
			{
				// A newline is always inserted before the new text, so the first remark on an
				// empty Remarks field starts with a blank line.
				Remarks = Remarks + Environment.NewLine + remarks.Trim();
			}
		}
		#endregion

		#region Mark deleted
		/// <summary>
		/// Primarily used for child pax all of whose parents have been deleted
		/// </summary>
		public void MarkDeleted()
		{
			// Clears vetting, check-in and boarding state before marking deleted. Boarding-pass,
			// bag and seat flags are cleared explicitly below.
			ClearSecurityTransactions();
			ClearCheckInStatus();
			ClearOnBoardStatus();
			// Only the assigned seat is released; the PNL seat is kept so that close-out
			// can still count the passenger
			Seat = string.Empty;
			BP = false;
			BT = false;
			IsDeleted = true;
		}
		#endregion

		#region Methods

		#region PNL Infant Set
		/// <summary>
		/// Flatly adds the infant to the the Infant Collection in the parent
		/// object. The infant is added by constructing a new passenger using
		/// the data passed in so that all of the normal child processing can
		/// be done, like auto seat check, create ssr codes, etc
		/// </summary>
		public void AddPnlInfant(string lastName, string firstName, string middleName, DateTime? dob)
		{
			Passenger infant = null;

			// Infants without both a last and a first name are silently ignored.
			if (string.IsNullOrEmpty(lastName) || string.IsNullOrEmpty(firstName))
			{
				return;
			}

			// The gender comes from any title attached to the infant's first name. Booking,
			// routing and fare fields are inherited from this parent.
			infant = new Passenger();

			infant.LastName = lastName;
			infant.FirstName = firstName;
			infant.MiddleName = middleName;
			infant.DOB = dob;
			infant.Type = PassengerType.Infant;
			infant.SetGenderFromName(infant.FirstName);
			SetPnlInfantDetails(infant);

			_infants.AddPassenger(infant);
		}

		public void AddPnlInfant(Passenger infant)
		{
			if (infant == null || string.IsNullOrEmpty(infant.LastName) || string.IsNullOrEmpty(infant.FirstName))
			{
				return;
			}

			SetPnlInfantDetails(infant);

			_infants.AddPassenger(infant);
		}

		private void SetPnlInfantDetails(Passenger infant)
		{
			infant.PnlReservation = PnlReservation;
			infant.PnlGroupID = PnlGroupID;
			infant.PNR = PNR;
			// The PNL name for an infant is built as "LAST/FIRST".
			infant.PnlName = string.Format("{0}/{1}", infant.LastName, infant.FirstName);
			infant.FareClass = FareClass;
			infant.Origin = Origin;
			infant.Destination = Destination;
			infant.Clearance = Clearance;
		}
		#endregion

		#region Link Infants to Parent
		/// <summary>
		/// Method to link each infant back to the parent object after the pax
		/// has been inserted into the db and has an ID to link from
		/// </summary>
		public void LinkInfantsToParent()
		{
			// ID must already be assigned, otherwise each infant is linked to an empty parent.
			if (!HasInfants)
			{
				return;
			}

			foreach (var infant in Infants)
			{
				infant.ParentID = ID;
			}
		}
		#endregion

		#region Set Check-In Status
		public void SetCheckInStatus(bool requireAPI, bool requireScreeningStatus, CheckInType location, string username)
		{
			bool allRequirementsMet = true;

			// If any active requirements aren't met then don't check-in the pax
			if (IsDeleted)
			{
				allRequirementsMet = false;
			}
			
			if (requireAPI && !IsClearedToBoard)
			{
				allRequirementsMet = false;
			}

			if (requireScreeningStatus && _screeningStatus == PassengerScreenStatus.Denied)
			{
				allRequirementsMet = false;
			}

			if (allRequirementsMet)
			{
				SetCheckInStatus(location, username);
			}
			else
			{
				ClearCheckInStatus();
			}
		}

		public void SetCheckInStatus(CheckInType location, string username)
		{
			if (location == CheckInType.Web)
			{
				// Only web check-in can set a pax as verified. Other manual
				// check-in types should not automatically - otherwise, if we
				// wanted to mark pax as unverified, they'd just be auto
				// marked as verified again

				// Assume that by the time web is able to be set the pax already
				// goes through the TA verification process, hence why we set it
				// to verified
				Verified = true;
			}

			CheckedIn = true;
			CheckInLocation = location;
			CheckInUsername = username;
			// Stored in UTC, while the field comments describe it as a localized date and time.
			CheckInTimestamp = DateTime.UtcNow;
		}

		public void ClearCheckInStatus()
		{
			CheckedIn = false;
			CheckInLocation = CheckInType.NotSet;
			CheckInUsername = String.Empty;
			CheckInTimestamp = null;
			// Clearing check-in also resets the check-in sequence number to 0.
			SetCheckInSeqNo(0);
		}

		internal void SetCheckInSeqNo(int seqNo)
		{
			_checkInSeqNo = seqNo;
		}
		#endregion

		#region Set Boarding Status
		public void SetBoardingPassPrintedStatus(CheckInType location)
		{
			BP = true;
			BpIssueLocation = location;
			BpIssueTimestamp = DateTime.UtcNow;
		}
		#endregion

		#region Set On Board Status
		public void SetOnBoardStatus()
		{
			OB = true;
			OBTimestamp = DateTime.UtcNow;
		}

		public void ClearOnBoardStatus()
		{
			OB = false;
			OBTimestamp = null;
			// Clearing on-board state also resets the boarding sequence number to 0.
			SetOnBoardSeqNo(0);
		}

		internal void SetOnBoardSeqNo(int seqNo)
		{
			_obSeqNo = seqNo;
		}
		#endregion

		#region SetAlertNotificationOption
		public void SetAlertNotificationOption()
		{
			// Email and telephone together are preferred over either one alone. Telephone2 counts
			// toward having details but is never chosen as the option.
			if (!this.HasContactDetails)
			{
				NotificationOption = AlertNotificationOption.None;
			}
			else if (!string.IsNullOrEmpty(this.Telephone) && this.IsValidTelephone() && this.IsValidEmail())
			{
				NotificationOption = AlertNotificationOption.Both;
			}
			else if (this.IsValidEmail())
			{
				NotificationOption = AlertNotificationOption.Email;
			}
			else if (!string.IsNullOrEmpty(this.Telephone) && this.IsValidTelephone())
			{
				NotificationOption = AlertNotificationOption.SMS;
			}
			else
			{
				NotificationOption = AlertNotificationOption.None;
			}
		}
		#endregion

		#region GetAvailableFlightVouchers
		/// <summary>
		/// Filters the PassengerVouchers with passenger deleted/void statuses and returns the unused vouchers
		/// </summary>
		/// <returns>FlightSegmentVouchers</returns>
		public FlightSegmentVouchers GetAvailableFlightVouchers(FlightSegmentVouchers flightVouchers)
		{
			FlightSegmentVouchers unusedFlightVouchers = new FlightSegmentVouchers();

			foreach (var flightVoucher in flightVouchers)
			{
				// A voucher is offered only if this passenger holds none of it and it is not
				// deleted.
				if (!flightVoucher.PassengerVouchers.Any(x => x.PassengerID == this._id) && !flightVoucher.IsDeleted)
				{
					// If the flight voucher tag hasn's been assigned to the pax and the tag itself isn't marked as
					// deleted, then add it to the unused list
					unusedFlightVouchers.Add(flightVoucher);
				}
			}

			return unusedFlightVouchers;
		}
		#endregion

		#region IsFlightVoucherVoid
		public bool IsFlightVoucherVoid(FlightSegmentVoucher flightVoucher)
		{
			bool isFlightVoucherVoid = false;
			PassengerVoucher passengerVoucher = flightVoucher.PassengerVouchers.FirstOrDefault(x => x.PassengerID == this._id);

			if (passengerVoucher != null)
			{
				isFlightVoucherVoid = passengerVoucher.IsVoid;
			}

			return isFlightVoucherVoid;
		}
		#endregion
		#region SetRedressNo
		public void SetRedressNo(string countryCode, string redressNo)
		{
			bool isPaxChanged = false;
			
			// An empty country code, or an empty number when the dictionary is already empty,
			// resets to a new empty dictionary and does not set the change flags.
			if (string.IsNullOrEmpty(countryCode) || (!HasRedressNumbers && string.IsNullOrEmpty(redressNo)))
			{
				// Clear
				RedressNumbers = new SerializableDictionary<string, string>();

				// No need to set isPaxChanged = true since the body above is the method that passes
				// it to the UI saved to the db
				return;
			}

			if (RedressNumbers == null)
			{
				RedressNumbers = new SerializableDictionary<string, string>();
			}

			// A matching country is updated or removed. A value that only differs in letter case
			// is not treated as a change.
			if (RedressNumbers.ContainsKey(countryCode))
			{
				if (string.IsNullOrEmpty(redressNo))
				{
					// Pax has a country code for an existing redress number and it's going to get cleared out
					RedressNumbers.Remove(countryCode);
					isPaxChanged = true;
				}
				else
				{
					// Pax has a country code for an existing redress number and it's going to get changed
					if (!RedressNumbers[countryCode].Equals(redressNo, StringComparison.OrdinalIgnoreCase))
					{
						RedressNumbers[countryCode] = redressNo;
						isPaxChanged = true;
					}
				}
			}
			else
			{
				// Pax doesn't have a country code for an existing redress number, add it
				RedressNumbers.Add(countryCode, redressNo);
				isPaxChanged = true;
			}

			// Set the passenger as changed so the API/APP data get updated on the UIs
			if (isPaxChanged)
			{
				// Marks the passenger dirty and API-changed, because changing the dictionary in
				// place raises no property change.
				IsDirty = true;
				HasApiInfoChanged = true;
			}
		}

		public void ParseRedressNumbers(string redressNumbers)
		{
			// Reads "CODE:NUMBER" pairs. For example "USA:123>>CAN:ABC" gives {USA:123, CAN:ABC}.
			// The country needs three letters in either case, and the number 1 to 13 word
			// characters.
			Regex redressNumbersRegEx = new Regex(@"(?<CountryCode>[A-Z]{3}):(?<RedressNo>\w{1,13})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
			MatchCollection matches = null;

			RedressNumbers = new SerializableDictionary<string, string>();

			if (string.IsNullOrEmpty(redressNumbers))
			{
				return;
			}
			
			matches = redressNumbersRegEx.Matches(redressNumbers);
			
			if (matches.Count == 0)
			{
				// There's a 'Redress:123' value but is in the old format where only the redress is listed
				// each on a separate line without any hints as to what country to which the number belongs,
				// which is the most common case: e.g., 123>>456>>678 => USA:123>>USA:456>>USA:678
				RedressNumbers.Add("USA", redressNumbers);
			}
			else
			{
				foreach (Match m in matches)
				{
					RedressNumbers.Add(m.Groups["CountryCode"].Value, m.Groups["RedressNo"].Value);
				}
			}
		}

		public void ValidateRedressCountryCodes(Countries countries)
		{
			string countryCode = string.Empty;
			Country country = null;

			if (HasRedressNumbers)
			{
				// Iterates from the end because entries are added and removed during the loop.
				// Two-letter codes found in the country list are replaced by their three-letter
				// codes.
				for (int index = RedressNumbers.Count - 1; index >= 0; index--)
				{
					countryCode = RedressNumbers.ElementAt(index).Key;

					if (!string.IsNullOrEmpty(countryCode) && countryCode.Length == 2)
					{
						country = countries.GetCountryByTwoLetterCode(countryCode);

						if (country != null)
						{
							RedressNumbers.Add(country.ThreeLetterCode, RedressNumbers.ElementAt(index).Value);
							RedressNumbers.Remove(countryCode);
						}
					}
				}
			}
		}
		#endregion
		#region SetKnownTravelerNo
		public void SetKnownTravelerNo(string countryCode, string knownTravelerNo)
		{
			bool isPaxChanged = false;

			if (string.IsNullOrEmpty(countryCode) || (!HasKnownTravelerNumbers && string.IsNullOrEmpty(knownTravelerNo)))
			{
				// Clear
				KnownTravelerNumbers = new SerializableDictionary<string, string>();

				// No need to set isPaxChanged = true since the body above is the method that passes
				// it to the UI saved to the db
				return;
			}

			if (KnownTravelerNumbers == null)
			{
				KnownTravelerNumbers = new SerializableDictionary<string, string>();
			}

			if (KnownTravelerNumbers.ContainsKey(countryCode))
			{
				if (string.IsNullOrEmpty(knownTravelerNo))
				{
					// Pax has a country code for an existing known traveler number and it's going to get cleared out
					KnownTravelerNumbers.Remove(countryCode);
					isPaxChanged = true;
				}
				else
				{
					// Pax has a country code for an existing known traveler number and it's going to get changed
					if (!KnownTravelerNumbers[countryCode].Equals(knownTravelerNo, StringComparison.OrdinalIgnoreCase))
					{
						KnownTravelerNumbers[countryCode] = knownTravelerNo;
						isPaxChanged = true;
					}
				}
			}
			else
			{
				// Pax doesn't have a country code for an existing known traveler number, add it
				KnownTravelerNumbers.Add(countryCode, knownTravelerNo);
				isPaxChanged = true;
			}

			// Set the passenger as changed so the API/APP data get updated on the UIs
			if (isPaxChanged)
			{
				IsDirty = true;
				HasApiInfoChanged = true;
			}
		}

		public void ParseKnownTravelerNumbers(string knownTravelerNumbers)
		{
			// Same format as ParseRedressNumbers, but the number may be up to 25 characters.
			Regex knownTravelerNumbersRegEx = new Regex(@"(?<CountryCode>[A-Z]{3}):(?<TravelerNo>\w{1,25})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
			MatchCollection matches = null;

			KnownTravelerNumbers = new SerializableDictionary<string, string>();

			if (string.IsNullOrEmpty(knownTravelerNumbers))
			{
				return;
			}

			matches = knownTravelerNumbersRegEx.Matches(knownTravelerNumbers);

			if (matches.Count == 0)
			{
				// There's a 'KnownTraveler:123' value but is in the old format where only the known traveler number
				// each on a separate line without any hints as to what country to which the number belongs,
				// which is the most common case: e.g., 123>>456>>678 => USA:123>>USA:456>>USA:678
				KnownTravelerNumbers.Add("USA", knownTravelerNumbers);
			}
			else
			{
				foreach (Match m in matches)
				{
					KnownTravelerNumbers.Add(m.Groups["CountryCode"].Value, m.Groups["TravelerNo"].Value);
				}
			}
		}

		public void ValidateKnownTravelerCountryCodes(Countries countries)
		{
			string countryCode = string.Empty;
			Country country = null;

			if (HasKnownTravelerNumbers)
			{
				for (int index = KnownTravelerNumbers.Count - 1; index >= 0; index--)
				{
					countryCode = KnownTravelerNumbers.ElementAt(index).Key;

					if (!string.IsNullOrEmpty(countryCode) && countryCode.Length == 2)
					{
						country = countries.GetCountryByTwoLetterCode(countryCode);

						if (country != null)
						{
							KnownTravelerNumbers.Add(country.ThreeLetterCode, KnownTravelerNumbers.ElementAt(index).Value);
							KnownTravelerNumbers.Remove(countryCode);
						}
					}
				}
			}
		}
		#endregion

		#region Blacklist related methods
		/// <summary>
		/// Called when pax record is being set as 'Selected' by checking them against the blacklist
		/// </summary>
		public void SetBlacklistMatch(Guid blacklistPassengerID)
		{
			// Set the blacklist match
			BlacklistPassengerID = blacklistPassengerID;

			// Set screening status so pax doesn't board
			ScreeningStatus = PassengerScreenStatus.Denied;
		}

		/// <summary>
		/// Called when pax record is no longer selected or it's being deleted
		/// </summary>
		public void ClearBlacklistMatch()
		{
			BlacklistPassengerID = Guid.Empty;

			// Reset screening status
			ScreeningStatus = PassengerScreenStatus.NotSet;
		}
		#endregion
		#region SetScreening
		public void SetScreening(PassengerScreenStatus status, string remarks)
		{
			ScreeningStatus = status;
			ScreeningRemarks = remarks;
		}
		#endregion
		#region ClearScreening
		public void ClearScreening()
		{
			ScreeningStatus = PassengerScreenStatus.NotSet;
			ScreeningRemarks = string.Empty;
		}
		#endregion

		#region SetSecurityTransaction
		public PassengerSecurityTransaction SetSecurityTransaction(string countryEntity, VetSource source, string vettingResponseCode, string travelDocResponseCode = "", string instructions = "")
		{
			// The new transaction is tied to the current ID, so ID must be set before this is
			// called.
			PassengerSecurityTransaction passengerSecurityTransaction = new PassengerSecurityTransaction(this.ID, countryEntity, source, vettingResponseCode, travelDocResponseCode, instructions);

			SecurityTransactions.AddPassengerSecurityTransaction(passengerSecurityTransaction);

			return passengerSecurityTransaction;
		}
		#endregion
		#region ClearSecurityTransactions
		public void ClearSecurityTransactions()
		{
			SecurityTransactions.Clear();
		}
		#endregion
		#region CopySecurityTransactions
		// Clears the pax security transactions from the existing flight and replaces them with an exact copy
		// of the new flight
		public void CopySecurityTransactions(PassengerSecurityTransactions securityTransactions)
		{
			ClearSecurityTransactions();

			foreach (var passengerSecurityTransaction in securityTransactions)
			{
				// Each transaction is deep-copied and moved onto this passenger's ID, so the
				// source flight's transactions stay independent.
				PassengerSecurityTransaction newTransaction = passengerSecurityTransaction.Clone();
				newTransaction.PassengerID = this.ID;
				SecurityTransactions.AddPassengerSecurityTransaction(newTransaction);
			}
		}
		#endregion

		#region SSR Methods
		public void AddSsrCode(string ssrCode)
		{
			// Appends ", CODE", or just the code when SSR is empty. The presence test is a
			// substring test, like in AdlUpdate.
			if (!string.IsNullOrEmpty(ssrCode) && !SSR.Contains(ssrCode.Trim()))
			{
				SSR = SSR + string.Format("{0}{1}", string.IsNullOrEmpty(SSR) ? string.Empty : ", ", ssrCode.Trim());
			}
		}

		public void RemoveSsrCode(string ssrCodeToRemove)
		{
			string updatedSsrs = string.Empty;

			foreach (var ssrCode in SsrCodes)
			{
				// Exact, case-sensitive match. Every occurrence of the code is removed, and the
				// rest are rejoined with ", ".
				if (!ssrCode.Trim().Equals(ssrCodeToRemove))
				{
					updatedSsrs += string.Format("{0}{1}", string.IsNullOrEmpty(updatedSsrs) ? string.Empty : ", ", ssrCode.Trim());
				}
			}

			SSR = updatedSsrs;
		}

		/// <summary>
		/// Comparison of the unique SSR codes from the carriers SSR reference table is performed. If an 
		/// SSR code is not in the carrier table, its removed.
		/// </summary>
		/// <param name="dbSsrCodes"></param>
		public void ValidateSsrCodes(SsrCodes dbSsrCodes)
		{
			List<string> validSsrs = new List<string>();

			if (string.IsNullOrEmpty(SSR))
			{
				return;
			}

			foreach (var ssrCode in SsrCodes)
			{
				// Keeps only the codes known to the carrier and drops duplicates, keeping the
				// first-seen order.
				if (dbSsrCodes.HasSsrCode(ssrCode) && !validSsrs.Contains(ssrCode))
				{
					validSsrs.Add(ssrCode);
				}
			}

			// Writes the field directly, so no PropertyChanged is raised and the change is not
			// marked dirty.
			_ssr = string.Join(", ", validSsrs);
		}
		
		public void ValidatePassengerSsrCodes(SsrCodes dbSsrCodes)
		{
			SSRs validSsrs = null;

			if (_ssrs == null || _ssrs.Count == 0)
			{
				return;
			}

			// The SSR text is rebuilt entirely from the SSR objects that pass validation. Each
			// one's remark is appended to Remarks.
			_ssr = string.Empty;
			validSsrs = new SSRs();

			foreach (var ssr in SSRs)
			{
				if (dbSsrCodes.HasSsrCode(ssr.SsrCodeID))
				{
					validSsrs.Add(new SSR(SsrOwnerType.Passenger, ssr.SsrCodeID, ssr.Remark));
				}
			}

			foreach (var validSsr in validSsrs)
			{
				AddSsrCode(validSsr.SsrCodeID);
				AddRemarks(validSsr.Remark);
			}
		}
		#endregion

		#region Travel Document Methods
		#region PopulateFromTravelDocumentScan
		public void PopulateFromTravelDocumentScan(TravelDocumentScan travelDocScan, bool setGeneralInfo, bool setPrimaryTravelDocumentInfo)
		{
			if (travelDocScan.FacePhoto != null)
			{
				// A face photo from a document chip is never replaced by a later scan. Any other
				// photo is replaced.
				if (FacePhoto == null || !IsChipFacePhoto)
				{
					FacePhoto = travelDocScan.FacePhoto;
				}
			}

			if (setGeneralInfo == true)
			{
				// Last Name
				// For TSA, technically we can't change it at all - including from G-Name - hence
				// as long as the pax name matches the TD then we'll know TSA supplied a correct API
				// update, otherwise it's known to be a mistake
				if (ContextHelper.User.UserCategory.Restrictions.ModifyManifestedPassengerLastName)
				{
					LastName = travelDocScan.LastName;
				}

				// First Name
				// For TSA, technically we can't change it at all - including from G-Name - hence
				// as long as the pax name matches the TD then we'll know TSA supplied a correct API
				// update, otherwise it's known to be a mistake
				if (ContextHelper.User.UserCategory.Restrictions.ModifyManifestedPassengerFirstName)
				{
					FirstName = travelDocScan.FirstName;
				}

				// Middle Name
				MiddleName = travelDocScan.MiddleName;

				// DOB
				if (travelDocScan.DOB.HasValue == true)
				{
					DOB = travelDocScan.DOB;
				}

				// Gender
				if (!string.IsNullOrEmpty(travelDocScan.Gender))
				{
					Gender = travelDocScan.Gender;
				}

				// Nationality
				if (!string.IsNullOrEmpty(travelDocScan.Nationality))
				{
					Nationality = travelDocScan.Nationality;
				}

				// Residence
				// Do not overwrite residence info since that comes from APIS or is entered manually
			}

			// Travel Document Info
			if (setPrimaryTravelDocumentInfo == true)
			{
				TravelDocument1.PopulateFromTravelDocumentScan(travelDocScan);
			}
			else
			{
				TravelDocument2.PopulateFromTravelDocumentScan(travelDocScan);
			}
		}
		#endregion

		#region SwitchPrimaryTravelDocument
		/// <summary>
		/// When a Document1 is blank and Document2 is populated (all pax moved into the
		/// Document2 position by mistake) then we need to switch it automatically when
		/// the system knows the passenger has a passport (not other travel document)
		/// </summary>
		public void SwitchTravelDocuments()
		{
			// Swaps the documents only when both are valid, the first is not a passport by either
			// code or type, and the second is a passport by either.
			if (TravelDocument1.IsValid && TravelDocument2.IsValid)
			{
				if (!TravelDocumentType.IsPassportTravelDocument(TravelDocument1.DocCode) || 
					!TravelDocumentType.IsPassportTravelDocument(TravelDocumentType.GetTravelDocumentCodeByID(TravelDocument1.TypeID)))
				{
					if (TravelDocumentType.IsPassportTravelDocument(TravelDocument2.DocCode) ||
						TravelDocumentType.IsPassportTravelDocument(TravelDocumentType.GetTravelDocumentCodeByID(TravelDocument2.TypeID)))
					{
						TravelDocument1.SwitchTravelDocuments(TravelDocument2);
					}
				}
			}
		}
		#endregion
		#endregion

		#region Passenger Residence Methods
		public bool IsCitizenOrPermanentResidentOf(string countryCode)
		{
			bool isMatch = false;
			string docCode = string.Empty;

			// Nationality or residence matching the country is enough. Otherwise a residency-type
			// document issued by that country is needed, checked in document 1 and then in
			// document 2.
			if (Nationality.Equals(countryCode, StringComparison.OrdinalIgnoreCase) || Residence.Equals(countryCode, StringComparison.OrdinalIgnoreCase))
			{
				// Consider pax a citizen of or resident of the country that's being inspected in either
				// the nationality (citizen) or residence (long/short term visitor) field
				isMatch = true;
			}
			else
			{
				docCode = TravelDocumentType.GetTravelDocumentCodeByID(TravelDocument1.TypeID);

				// Check first travel document for a match
				isMatch = !string.IsNullOrEmpty(docCode) && TravelDocumentType.IsResidencyTravelDocument(docCode) && TravelDocument1.DocIssue.Equals(countryCode, StringComparison.OrdinalIgnoreCase);

				if (isMatch == false)
				{
					docCode = TravelDocumentType.GetTravelDocumentCodeByID(TravelDocument2.TypeID);
					isMatch = !string.IsNullOrEmpty(docCode) && TravelDocumentType.IsResidencyTravelDocument(docCode) && TravelDocument2.DocIssue.Equals(countryCode, StringComparison.OrdinalIgnoreCase);
				}
			}

			return isMatch;
		}
		#endregion

		#region Routing Methods
		public void ChangeRouting(string origin, string destination)
		{
			Origin = origin;
			Destination = destination;

			// Clearance always has to match the destination for a CIP
			if (!string.IsNullOrEmpty(Clearance))
			{
				Clearance = destination;
			}
		}

		public void RemoveRouting()
		{
			Origin = string.Empty;
			Destination = string.Empty;
		}

		public void AddOntoFlight(string carrierCode, string flightNo, DateTime flightDate, string origin, string destination)
		{
			// Fills the first free onward slot. When both are in use, the new flight is dropped.
			if (!OntoFlight1.IsValidItinerary())
			{
				OntoFlight1.SetFlightItinerary(carrierCode, flightNo, origin, destination, flightDate);
			}
			else if (!OntoFlight2.IsValidItinerary())
			{
				OntoFlight2.SetFlightItinerary(carrierCode, flightNo, origin, destination, flightDate);
			}
		}

		public void RemoveOntoFlight(int index)
		{
			// Removing the first onward flight moves the second one up, so slot 1 is always filled
			// first.
			if (index == 1)
			{
				OntoFlight1.ClearFlightItinerary();

				if (OntoFlight2.IsValidItinerary())
				{
					OntoFlight1.CopyFrom(OntoFlight2);
					OntoFlight2.ClearFlightItinerary();
				}
			}
			else if (index == 2)
			{
				OntoFlight2.ClearFlightItinerary();
			}
		}

		public void SwitchOntoFlightRoutingOrder()
		{
			if (OntoFlight1.IsValidItinerary() && OntoFlight2.IsValidItinerary())
			{
				OntoFlight1.SwitchFlightItineraries(OntoFlight2);
			}
		}

		public void SetReturnFlight(string carrierCode, string flightNo, DateTime? flightDate)
		{
			SetReturnFlight(string.Format("{0}{1}", carrierCode, flightNo), flightDate);
		}

		public void SetReturnFlight(string flightNo, DateTime? flightDate)
		{
			if (!string.IsNullOrEmpty(flightNo) && flightDate.HasValue)
			{
				ReturnFlightNo = flightNo;
				ReturnFlightDate = flightDate;
			}
		}

		#region ProcessForReturnFlight
		/// <summary>
		/// Prepares the passenger for the return flight by resetting the UID, swapping the routing
		/// and clearing the return flight fields
		/// </summary>
		public void ProcessForReturnFlight()
		{
			// The UID is cleared so a new one is generated. Clearance is set to the new
			// destination, even if it was empty before.
			string tempDestination = string.Empty;

			// Reset UID since on a return trip, a new UID needs to be generated
			UID = string.Empty;
			// Swap origin and destination for the return flight
			tempDestination = Origin;
			Origin = Destination;
			Destination = tempDestination;
			// Reads Destination after the swap, so Clearance becomes the original origin.
			Clearance = Destination;
			// Reset return flight fields
			ReturnFlightNo = string.Empty;
			ReturnFlightDate = null;
		}
		#endregion
		#endregion

		#region Known Traveler Number
		public bool HasKnownTravelerNoByCountryCode(string countryCode)
		{
			// Only "USA", in any letter case, carries a known traveler number. A null country code
			// throws.
			return countryCode.Equals("USA", StringComparison.OrdinalIgnoreCase);
		}

		public string GetKnownTravelerNoByCountryCode(string countryCode)
		{
			if (HasKnownTravelerNumbers && KnownTravelerNumbers.ContainsKey(countryCode))
			{
				return KnownTravelerNumbers[countryCode];
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion

		#region Redress Number
		public bool HasRedressNoByCountryCode(string countryCode)
		{
			// Only USA and CAN carry redress numbers.
			return countryCode.Equals("USA", StringComparison.OrdinalIgnoreCase) || countryCode.Equals("CAN", StringComparison.OrdinalIgnoreCase);
		}

		public string GetRedressNoByCountryCode(string countryCode)
		{
			if (HasRedressNumbers && RedressNumbers.ContainsKey(countryCode))
			{
				return RedressNumbers[countryCode];
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
