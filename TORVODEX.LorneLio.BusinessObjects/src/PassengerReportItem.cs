/*
 * Holds one passenger's row for reports: identity, booking, routing with up to two onward
 * connections, travel documents, security vetting and screening results, seating, check-in and
 * boarding-pass state, health checks, baggage counts and unpaid extra charges. Callers fill it
 * through the setters after the parameterless constructor has set every string field to empty,
 * every status enum to NotSet and both report lists to null. The read-only members then build
 * display text and flags from those fields on each read, without caching. The vetting flags, the
 * vetting code, the screening flags and the wheelchair check all report false or empty once
 * IsDeleted is set. The bag and charge text members walk the Bags and UnpaidAncillaryCharges lists
 * and produce one line of text per item.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerReportItem
    {
        private Guid _id;
        private Guid _parentID;
        private string _parentLastName;
        private string _parentFirstName;
        private bool _hasInfants;
        private bool _hasChildren;
        private string _tourOperator;
        private string _ticketingOption;
        private Int16 _seqNo;
        private string _securityNo;
        private string _pnr;
        private string _bookingNo;
        private string _redressNo;
        private string _redressNumbers;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _type;
        private string _gender;
        private Int16 _bodyWeight;
        private string _nationality;
        private string _residence;
        private string _originIATA;
        private string _originAirportName;
        private string _originCity;
        private string _destinationIATA;
        private string _destinationAirportName;
        private string _destinationCity;
        private bool _hasConnectingFlight;
        private string _ontoFlightNo1;
        private DateTime? _ontoFlightDate1;
        private string _ontoFlightOriginIATA1;
        private string _ontoFlightOriginAirportName1;
        private string _ontoFlightOriginCity1;
        private string _ontoFlightDestinationIATA1;
        private string _ontoFlightDestinationAirportName1;
        private string _ontoFlightDestinationCity1;
        private string _ontoFlightNo2;
        private DateTime? _ontoFlightDate2;
        private string _ontoFlightOriginIATA2;
        private string _ontoFlightOriginAirportName2;
        private string _ontoFlightOriginCity2;
        private string _ontoFlightDestinationIATA2;
        private string _ontoFlightDestinationAirportName2;
        private string _ontoFlightDestinationCity2;
        private string _returnFlightNo;
        private DateTime? _returnFlightDate;
        private bool _verified;
        private string _travelDocType1;
        private string _travelDocNo1;
        private DateTime? _travelDocExpiry1;
        private string _travelDocIssue1;
        private string _travelDocType2;
        private string _travelDocNo2;
        private DateTime? _travelDocExpiry2;
        private string _travelDocIssue2;
        private bool _apisComplete;
        /// <summary>
        /// A single vetting result per passenger. VettingStatusCode and the IsCleared,
        /// IsTsaPreCheck, IsSelectee, IsInhibited and IsInsufficientData flags all read this one
        /// value, so at most one of those flags is true at a time.
        /// </summary>
        private VetResult _vettingStatus;
        private PassengerScreenStatus _screeningStatus;
        private string _screeningRemarks;
        private string _travelCategoryCode;
        private string _ofacCode;
        private string _ticketNo;
        private string _fareClass;
        private string _currencyCode;
        private string _currencySymbol;
        private string _freqFlyerCarrierCode;
        private string _freqFlyerNo;
        private string _ssr;
        private bool _isPriority;
        private string _pnlSeatNo;
        private string _seatNo;
        private string _seatingZone;
        /// <summary>
        /// A byte, so it holds only 0 to 255. The SeatRow property takes and returns an int and
        /// narrows the value here when it stores it.
        /// </summary>
        private byte _seatRow;
        private bool _checkedIn;
        private CheckInType _checkInLocation;
        private DateTime? _checkInTimestamp;
        private bool _bpIssued;
        private byte _bpPrintCount;
        private string _barcodeData;
        /// <summary>
        /// Both barcode images start as null and stay null until a caller assigns bytes. Only the
        /// setters change them.
        /// </summary>
        private byte[] _barcode;
        private byte[] _barcodeMobile;
        private string _telephone;
        private string _telephone2;
        private string _email;
        private byte[] _signature;
        private HealthCheckVaccinationStatus _healthCheckVaccinationStatus;
        /// <summary>
        /// This public field is the same storage as the HealthCheckVaccinationVerificationStatus
        /// property, so a write through either one shows through the other.
        /// IsHealthCheckVaccinationVerified reads this field directly.
        /// </summary>
        public HealthCheckVaccinationVerificationStatus _healthCheckVaccinationVerificationStatus;
        private HealthCheckTestResult _healthCheckTestResult;
        /// <summary>
        /// A public field that backs the HealthCheckTestVerificationStatus property. Direct writes
        /// and property writes change the same value.
        /// </summary>
        public HealthCheckTestVerificationStatus _healthCheckTestVerificationStatus;
        private string _healthCheckVerificationStatus;
        private string _healthCheckVerificationRemarks;
        private string _healthCheckAttestationResponse;
        private string _bagTags;
        private int _checkedStandardBags;
        private decimal _checkedStandardBagsWeight;
        private int _checkedHeavyBags;
        private decimal _checkedHeavyBagsWeight;
        /// <summary>
        /// The totals are stored apart from the per-type counts. Setting CheckedStandardBags or
        /// CheckedHeavyBags does not change TotalCheckedBags or TotalCheckedBagsWeight, so callers
        /// set each one on its own.
        /// </summary>
        private int _totalCheckedBags;
        private decimal _totalCheckedBagsWeight;
        private int _totalCarryOnBags;
        private decimal _totalCarryOnBagsWeight;
        private bool _isCarryOnBagIncluded;
        private int _totalGateCheckBags;
        private string _remarks;
        private bool _isDeleted;
        private string _checkInUsername;
        private string _baggageUsername;
        private string _username;
        /// <summary>
        /// Both lists start as null. HasBags and HasUnpaidAncillaryCharges treat null the same as
        /// an empty list.
        /// </summary>
        private BagReportList _bags;
        private AncillaryChargeReportList _unpaidAncillaryCharges;

        /// <summary>
        /// Strings start as empty rather than null. This lets string members such as SsrCodes and
        /// the name formatters work on a new item. Nullable dates start null, enums start at
        /// NotSet, and lists and byte arrays start null, so every Has… check on a new item returns
        /// false.
        /// </summary>
        public PassengerReportItem()
        {
            _id = Guid.Empty;
            _parentID = Guid.Empty;
            _parentLastName = string.Empty;
            _parentFirstName = string.Empty;
            _hasInfants = false;
            _hasChildren = false;
            _tourOperator = string.Empty;
            _ticketingOption = string.Empty;
            _seqNo = 0;
            _securityNo = string.Empty;
            _pnr = string.Empty;
            _bookingNo = string.Empty;
            _redressNo = string.Empty;
            _redressNumbers = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = null;
            _type = string.Empty;
            _gender = string.Empty;
            _bodyWeight = 0;
            _nationality = string.Empty;
            _residence = string.Empty;
            _originIATA = string.Empty;
            _originAirportName = string.Empty;
            _originCity = string.Empty;
            _destinationIATA = string.Empty;
            _destinationAirportName = string.Empty;
            _destinationCity = string.Empty;
            _hasConnectingFlight = false;
            _ontoFlightNo1 = string.Empty;
            _ontoFlightDate1 = null;
            _ontoFlightOriginIATA1 = string.Empty;
            _ontoFlightOriginAirportName1 = string.Empty;
            _ontoFlightOriginCity1 = string.Empty;
            _ontoFlightDestinationIATA1 = string.Empty;
            _ontoFlightDestinationAirportName1 = string.Empty;
            _ontoFlightDestinationCity1 = string.Empty;
            _ontoFlightNo2 = string.Empty;
            _ontoFlightDate2 = null;
            _ontoFlightOriginIATA2 = string.Empty;
            _ontoFlightOriginAirportName2 = string.Empty;
            _ontoFlightOriginCity2 = string.Empty;
            _ontoFlightDestinationIATA2 = string.Empty;
            _ontoFlightDestinationAirportName2 = string.Empty;
            _ontoFlightDestinationCity2 = string.Empty;
            _returnFlightNo = string.Empty;
            _returnFlightDate = null;
            _verified = false;
            _travelDocType1 = string.Empty;
            _travelDocNo1 = string.Empty;
            _travelDocExpiry1 = null;
            _travelDocIssue1 = string.Empty;
            _travelDocType2 = string.Empty;
            _travelDocNo2 = string.Empty;
            _travelDocExpiry2 = null;
            _travelDocIssue2 = string.Empty;
            _apisComplete = false;
            _vettingStatus = VetResult.NotSet;
            _screeningStatus = PassengerScreenStatus.NotSet;
            _screeningRemarks = string.Empty;
            _travelCategoryCode = string.Empty;
            _ofacCode = string.Empty;
            _ticketNo = string.Empty;
            _fareClass = string.Empty;
            _currencyCode = string.Empty;
            _currencySymbol = string.Empty;
            _ssr = string.Empty;
            _isPriority = false;
            _freqFlyerCarrierCode = string.Empty;
            _freqFlyerNo = string.Empty;
            _pnlSeatNo = string.Empty;
            _seatNo = string.Empty;
            _seatingZone = string.Empty;
            _seatRow = 0;
            _checkedIn = false;
            _checkInLocation = CheckInType.NotSet;
            _checkInTimestamp = null;
            _bpIssued = false;
            _bpPrintCount = 0;
            _barcodeData = string.Empty;
            _barcode = null;
            _barcodeMobile = null;
            _telephone = String.Empty;
            _telephone2 = String.Empty;
            _email = String.Empty;
            _signature = null;
            _healthCheckVaccinationStatus = HealthCheckVaccinationStatus.NotSet;
            _healthCheckVaccinationVerificationStatus = HealthCheckVaccinationVerificationStatus.NotSet;
            _healthCheckTestResult = HealthCheckTestResult.NotSet;
            _healthCheckTestVerificationStatus = HealthCheckTestVerificationStatus.NotSet;
            _healthCheckVerificationStatus = string.Empty;
            _healthCheckVerificationRemarks = string.Empty;
            _healthCheckAttestationResponse = string.Empty;
            _bagTags = string.Empty;
            _checkedStandardBags = 0;
            _checkedStandardBagsWeight = 0;
            _checkedHeavyBags = 0;
            _checkedHeavyBagsWeight = 0;
            _totalCheckedBags = 0;
            _totalCheckedBagsWeight = 0;
            _totalCarryOnBags = 0;
            _totalCarryOnBagsWeight = 0;
            _isCarryOnBagIncluded = false;
            _totalGateCheckBags = 0;
            _remarks = string.Empty;
            _isDeleted = false;
            _checkInUsername = string.Empty;
            _baggageUsername = string.Empty;
            _username = string.Empty;
            _bags = null;
            _unpaidAncillaryCharges = null;
        }

        #region Published Properties
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Guid ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }
        /// <summary>
        /// Guid.Empty marks a passenger with no linked parent. Any other id counts as a parent
        /// link, even if ParentLastName and ParentFirstName are blank.
        /// </summary>
        public bool HasParent
        {
            get { return (_parentID != Guid.Empty); }
        }
        public string ParentLastName
        {
            get { return _parentLastName; }
            set { _parentLastName = value; }
        }
        public string ParentFirstName
        {
            get { return _parentFirstName; }
            set { _parentFirstName = value; }
        }
        /// <summary>
        /// Both parent names must be non-empty. For last name "DOE" and first name "ANN" the result
        /// is "Guardian: DOE / ANN". If either name is missing the result is an empty string, not a
        /// partial name.
        /// </summary>
        public string ParentFullNameDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(_parentLastName) && !string.IsNullOrEmpty(_parentFirstName))
                    return string.Format("Guardian: {0} / {1}", _parentLastName, _parentFirstName);
                return string.Empty;
            }
        }
        public bool HasInfants
        {
            get { return _hasInfants; }
            set { _hasInfants = value; }
        }
        public bool HasChildren
        {
            get { return _hasChildren; }
            set { _hasChildren = value; }
        }
        /// <summary>
        /// This is derived from the two stored flags on each read. It is not stored, so setting
        /// HasInfants or HasChildren is enough to change it.
        /// </summary>
        public bool HasDependents
        {
            get { return (HasInfants || HasChildren); }
        }
        public string TourOperator
        {
            get { return _tourOperator; }
            set { _tourOperator = value; }
        }
        public string TicketingOption
        {
            get { return _ticketingOption; }
            set { _ticketingOption = value; }
        }
        public Int16 SeqNo
        {
            get { return _seqNo; }
            set { _seqNo = value; }
        }
        public string SecurityNo
        {
            get { return _securityNo; }
            set { _securityNo = value; }
        }
        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }
        public string BookingNo
        {
            get { return _bookingNo; }
            set { _bookingNo = value; }
        }
        public string RedressNo
        {
            get { return _redressNo; }
            set { _redressNo = value; }
        }
        public string RedressNumbers
        {
            get { return _redressNumbers; }
            set { _redressNumbers = value; }
        }
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }
        /// <summary>
        /// Takes the first character of the middle name, so "MARIE" gives "M". A null or empty
        /// middle name gives an empty string, which avoids calling Substring on nothing.
        /// </summary>
        public string MiddleInitial
        {
            get
            {
                string middleInitial = string.Empty;
                if (!string.IsNullOrEmpty(_middleName))
                {
                    middleInitial = _middleName.Substring(0, 1);
                }
                return middleInitial;
            }
        }
        /// <summary>
        /// With both names set, "SMITH" and "JOHN" become "SMITH / JOHN". If the first name is
        /// empty, the last name is returned alone. That value can itself be empty, or null if a
        /// caller assigned null.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    return string.Format("{0} / {1}", LastName, FirstName);
                }
                return LastName;
            }
        }
        /// <summary>
        /// Builds the same "LAST / FIRST" text as FullName, then trims the result. Leading spaces
        /// on the last name or trailing spaces on the first name are removed, so " SMITH" and "JOHN
        /// " give "SMITH / JOHN".
        /// </summary>
        public string LastNameFirstName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    return string.Format("{0} / {1}", LastName, FirstName).Trim();
                }
                return LastName;
            }
        }
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        /// <summary>
        /// Starts at -1 and only takes the helper's result when DOB has a value. A missing DOB, or
        /// any helper result below zero, gives an empty string instead of a number. The age is
        /// measured against DateTime.Today at the moment of reading.
        /// </summary>
        public string Age
        {
            get
            {
                int age = -1;
                if (DOB.HasValue) { age = Conversion.YearsDifference(DOB.Value, DateTime.Today); }
                if (age > -1)
                {
                    return age.ToString();
                }
                return string.Empty;
            }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A passenger of type "I" counts as a lap infant only while SeatNo is null or empty.
        /// Assigning a seat turns this flag false even though Type stays "I".
        /// </summary>
        public bool IsLapInfant
        {
            get { return (Type == "I" && string.IsNullOrEmpty(SeatNo)); }
        }
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        public Int16 BodyWeight
        {
            get { return _bodyWeight; }
            set { _bodyWeight = value; }
        }
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }
        public string Residence
        {
            get { return _residence; }
            set { _residence = value; }
        }
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }
        public string OriginAirportName
        {
            get { return _originAirportName; }
            set { _originAirportName = value; }
        }
        /// <summary>
        /// Falls back to the origin IATA code when no city name is stored. For example, an empty
        /// city with code "AAA" reads back as "AAA". The setter still stores the value as given.
        /// </summary>
        public string OriginCity
        {
            get
            {
                if (string.IsNullOrEmpty(_originCity))
                {
                    return _originIATA;
                }
                return _originCity;
            }
            set { _originCity = value; }
        }
        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { _destinationIATA = value; }
        }
        public string DestinationAirportName
        {
            get { return _destinationAirportName; }
            set { _destinationAirportName = value; }
        }
        /// <summary>
        /// Same fallback as OriginCity: an empty destination city reads back as DestinationIATA.
        /// </summary>
        public string DestinationCity
        {
            get
            {
                if (string.IsNullOrEmpty(_destinationCity))
                {
                    return _destinationIATA;
                }
                return _destinationCity;
            }
            set { _destinationCity = value; }
        }
        public bool HasConnectingFlight
        {
            get { return _hasConnectingFlight; }
            set { _hasConnectingFlight = value; }
        }
        public string OntoFlightNo1
        {
            get { return _ontoFlightNo1; }
            set { _ontoFlightNo1 = value; }
        }
        public DateTime? OntoFlightDate1
        {
            get { return _ontoFlightDate1; }
            set { _ontoFlightDate1 = value; }
        }
        public string OntoFlightOriginIATA1
        {
            get { return _ontoFlightOriginIATA1; }
            set { _ontoFlightOriginIATA1 = value; }
        }
        public string OntoFlightOriginAirportName1
        {
            get { return _ontoFlightOriginAirportName1; }
            set { _ontoFlightOriginAirportName1 = value; }
        }
        public string OntoFlightOriginCity1
        {
            get { return _ontoFlightOriginCity1; }
            set { _ontoFlightOriginCity1 = value; }
        }
        public string OntoFlightDestinationIATA1
        {
            get { return _ontoFlightDestinationIATA1; }
            set { _ontoFlightDestinationIATA1 = value; }
        }
        public string OntoFlightDestinationAirportName1
        {
            get { return _ontoFlightDestinationAirportName1; }
            set { _ontoFlightDestinationAirportName1 = value; }
        }
        public string OntoFlightDestinationCity1
        {
            get { return _ontoFlightDestinationCity1; }
            set { _ontoFlightDestinationCity1 = value; }
        }
        /// <summary>
        /// Needs the flight number, origin code and destination code all non-empty. OntoFlightDate1
        /// is not checked, so a leg with no date still counts as a routing.
        /// </summary>
        public bool HasOntoFlightRouting1
        {
            get
            {
                return (!string.IsNullOrEmpty(OntoFlightNo1) && !string.IsNullOrEmpty(OntoFlightOriginIATA1) && !string.IsNullOrEmpty(OntoFlightDestinationIATA1));
            }
        }
        /// <summary>
        /// For flight "XX100" from "AAA" to "BBB", the text starts "XX100 AAA-BBB - " and ends with
        /// the date as produced by the FormatDate helper, which is given the pattern "dd-MMM-yyyy".
        /// When HasOntoFlightRouting1 is false, the result is empty.
        /// </summary>
        public string OntoFlightRouting1
        {
            get
            {
                if (HasOntoFlightRouting1)
                {
                    return string.Format("{0} {1}-{2} - {3}", OntoFlightNo1, OntoFlightOriginIATA1, OntoFlightDestinationIATA1, OntoFlightDate1.FormatDate(DateFormat.DayMonthYear, "dd-MMM-yyyy"));
                }
                return string.Empty;
            }
        }
        public string OntoFlightNo2
        {
            get { return _ontoFlightNo2; }
            set { _ontoFlightNo2 = value; }
        }
        public DateTime? OntoFlightDate2
        {
            get { return _ontoFlightDate2; }
            set { _ontoFlightDate2 = value; }
        }
        public string OntoFlightOriginIATA2
        {
            get { return _ontoFlightOriginIATA2; }
            set { _ontoFlightOriginIATA2 = value; }
        }
        public string OntoFlightOriginAirportName2
        {
            get { return _ontoFlightOriginAirportName2; }
            set { _ontoFlightOriginAirportName2 = value; }
        }
        public string OntoFlightOriginCity2
        {
            get { return _ontoFlightOriginCity2; }
            set { _ontoFlightOriginCity2 = value; }
        }
        public string OntoFlightDestinationIATA2
        {
            get { return _ontoFlightDestinationIATA2; }
            set { _ontoFlightDestinationIATA2 = value; }
        }
        public string OntoFlightDestinationAirportName2
        {
            get { return _ontoFlightDestinationAirportName2; }
            set { _ontoFlightDestinationAirportName2 = value; }
        }
        public string OntoFlightDestinationCity2
        {
            get { return _ontoFlightDestinationCity2; }
            set { _ontoFlightDestinationCity2 = value; }
        }
        /// <summary>
        /// Same three-field test as HasOntoFlightRouting1, applied to the second onward leg.
        /// </summary>
        public bool HasOntoFlightRouting2
        {
            get { return (!string.IsNullOrEmpty(OntoFlightNo2) && !string.IsNullOrEmpty(OntoFlightOriginIATA2) && !string.IsNullOrEmpty(OntoFlightDestinationIATA2)); }
        }
        /// <summary>
        /// Uses the same layout as OntoFlightRouting1, built from the second leg's fields, and is
        /// empty unless HasOntoFlightRouting2 holds.
        /// </summary>
        public string OntoFlightRouting2
        {
            get
            {
                if (HasOntoFlightRouting2)
                {
                    return string.Format("{0} {1}-{2} - {3}", OntoFlightNo2, OntoFlightOriginIATA2, OntoFlightDestinationIATA2, OntoFlightDate2.FormatDate(DateFormat.DayMonthYear, "dd-MMM-yyyy"));
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Derived only from the two routing checks. The stored HasConnectingFlight flag plays no
        /// part, so the two can disagree.
        /// </summary>
        public bool HasOntoFlights
        {
            get { return (HasOntoFlightRouting1 || HasOntoFlightRouting2); }
        }
        /// <summary>
        /// True when the passenger's own origin and the given flight origin are both non-empty and
        /// differ. For example, passenger origin "AAA" on a flight from "BBB" gives true. The
        /// comparison is ordinal, so "aaa" and "AAA" count as different, and an empty value on
        /// either side gives false.
        /// </summary>
        public bool IsInTransitAtDepartureAirport(string flightOrigin)
        {
            return (!string.IsNullOrEmpty(_originIATA) && _originIATA != flightOrigin && !string.IsNullOrEmpty(flightOrigin));
        }
        /// <summary>
        /// Mirrors IsInTransitAtDepartureAirport for the arrival end. It compares DestinationIATA
        /// with the flight's destination and returns false if either is empty.
        /// </summary>
        public bool IsInTransitAtArrivalAirport(string flightDestination)
        {
            return (!string.IsNullOrEmpty(_destinationIATA) && _destinationIATA != flightDestination && !string.IsNullOrEmpty(flightDestination));
        }
        public string ReturnFlightNo
        {
            get { return _returnFlightNo; }
            set { _returnFlightNo = value; }
        }
        public DateTime? ReturnFlightDate
        {
            get { return _returnFlightDate; }
            set { _returnFlightDate = value; }
        }
        public bool Verified
        {
            get { return _verified; }
            set { _verified = value; }
        }
        public string TravelDocType1
        {
            get { return _travelDocType1; }
            set { _travelDocType1 = value; }
        }
        public string TravelDocNo1
        {
            get { return _travelDocNo1; }
            set { _travelDocNo1 = value; }
        }
        public DateTime? TravelDocExpiry1
        {
            get { return _travelDocExpiry1; }
            set { _travelDocExpiry1 = value; }
        }
        public string TravelDocIssue1
        {
            get { return _travelDocIssue1; }
            set { _travelDocIssue1 = value; }
        }
        /// <summary>
        /// Only TravelDocType1 gates the output. A type with no number or issue still yields text
        /// with empty slots, such as "P /  / ", followed by the expiry as formatted by FormatDate.
        /// With no type, the result is empty.
        /// </summary>
        public string TravelDoc1
        {
            get
            {
                if (!string.IsNullOrEmpty(TravelDocType1))
                {
                    return string.Format("{0} / {1} / {2} / {3}", TravelDocType1, TravelDocNo1, TravelDocIssue1, TravelDocExpiry1.FormatDate(DateFormat.DayMonthYearHM, "dd-MMM-yyyy"));
                }
                return string.Empty;
            }
        }
        public string TravelDocType2
        {
            get { return _travelDocType2; }
            set { _travelDocType2 = value; }
        }
        public string TravelDocNo2
        {
            get { return _travelDocNo2; }
            set { _travelDocNo2 = value; }
        }
        public DateTime? TravelDocExpiry2
        {
            get { return _travelDocExpiry2; }
            set { _travelDocExpiry2 = value; }
        }
        public string TravelDocIssue2
        {
            get { return _travelDocIssue2; }
            set { _travelDocIssue2 = value; }
        }
        /// <summary>
        /// Same layout and gating as TravelDoc1, built from the second document's fields.
        /// </summary>
        public string TravelDoc2
        {
            get
            {
                if (!string.IsNullOrEmpty(TravelDocType2))
                {
                    return string.Format("{0} / {1} / {2} / {3}", TravelDocType2, TravelDocNo2, TravelDocIssue2, TravelDocExpiry2.FormatDate(DateFormat.DayMonthYearHM, "dd-MMM-yyyy"));
                }
                return string.Empty;
            }
        }
        public bool ApisComplete
        {
            get { return _apisComplete; }
            set { _apisComplete = value; }
        }
        public VetResult VettingStatus
        {
            get { return _vettingStatus; }
            set { _vettingStatus = value; }
        }
        /// <summary>
        /// Maps the vetting result to one letter: Cleared "C", TsaPreCheck "K", Selectee "S",
        /// Inhibited "I", Insufficient "E". Each flag already excludes deleted passengers, so a
        /// deleted passenger, or a result of NotSet or any other value, gives an empty code.
        /// </summary>
        public string VettingStatusCode
        {
            get
            {
                if (IsCleared)
                {
                    return "C";
                }
                else if (IsTsaPreCheck)
                {
                    return "K";
                }
                else if (IsSelectee)
                {
                    return "S";
                }
                else if (IsInhibited)
                {
                    return "I";
                }
                else if (IsInsufficientData)
                {
                    return "E";
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Each vetting flag pairs one VetResult value with a not-deleted check. A deleted
        /// passenger therefore reports false on all of them, whatever VettingStatus holds.
        /// </summary>
        public bool IsCleared
        {
            get { return (!IsDeleted && VettingStatus == VetResult.Cleared); }
        }
        public bool IsTsaPreCheck
        {
            get { return (!IsDeleted && VettingStatus == VetResult.TsaPreCheck); }
        }
        public bool IsSelectee
        {
            get { return (!IsDeleted && VettingStatus == VetResult.Selectee); }
        }
        public bool IsInhibited
        {
            get { return (!IsDeleted && VettingStatus == VetResult.Inhibited); }
        }
        public bool IsInsufficientData
        {
            get { return (!IsDeleted && VettingStatus == VetResult.Insufficient); }
        }
        public PassengerScreenStatus ScreeningStatus
        {
            get { return _screeningStatus; }
            set { _screeningStatus = value; }
        }
        /// <summary>
        /// The three screening flags read the fields and the IsDeleted property, which hold the
        /// same value, so each is false for a deleted passenger.
        /// </summary>
        public bool IsRegularScreeningStatus
        {
            get { return (!_isDeleted && _screeningStatus == PassengerScreenStatus.Regular); }
        }
        public bool IsSecondaryScreeningStatus
        {
            get { return (!_isDeleted && _screeningStatus == PassengerScreenStatus.Secondary); }
        }
        public bool IsDeniedScreeningStatus
        {
            get { return (!IsDeleted && _screeningStatus == PassengerScreenStatus.Denied); }
        }
        /// <summary>
        /// True for Secondary or Denied screening. The deleted check is inherited from the two
        /// flags it combines.
        /// </summary>
        public bool IsProhibitiveScreeningStatus
        {
            get { return (IsSecondaryScreeningStatus || IsDeniedScreeningStatus); }
        }
        /// <summary>
        /// Unlike the Is… flags, this does not look at IsDeleted. A deleted passenger with a
        /// Selectee vetting result or Secondary screening still returns true.
        /// </summary>
        public bool PrintSelecteeStatus
        {
            get
            {
                return (VettingStatus == VetResult.Selectee || ScreeningStatus == PassengerScreenStatus.Secondary);
            }
        }
        /// <summary>
        /// Regular "R", Secondary "S", Denied "D". NotSet and any other value give an empty string.
        /// This reads the raw status and ignores IsDeleted.
        /// </summary>
        public string ScreeningStatusCode
        {
            get
            {
                string status = string.Empty;
                if (_screeningStatus == PassengerScreenStatus.Regular)
                {
                    status = "R";
                }
                else if (_screeningStatus == PassengerScreenStatus.Secondary)
                {
                    status = "S";
                }
                else if (_screeningStatus == PassengerScreenStatus.Denied)
                {
                    status = "D";
                }
                return status;
            }
        }
        /// <summary>
        /// Uses the same three branches as ScreeningStatusCode but returns words. Any other status
        /// gives an empty string, and deleted passengers are not filtered out.
        /// </summary>
        public string ScreeningStatusShortDescription
        {
            get
            {
                string status = string.Empty;
                if (_screeningStatus == PassengerScreenStatus.Regular)
                {
                    status = "Regular";
                }
                else if (_screeningStatus == PassengerScreenStatus.Secondary)
                {
                    status = "Secondary";
                }
                else if (_screeningStatus == PassengerScreenStatus.Denied)
                {
                    status = "Denied";
                }
                return status;
            }
        }
        public string ScreeningRemarks
        {
            get { return _screeningRemarks; }
            set { _screeningRemarks = value; }
        }
        public string TravelCategoryCode
        {
            get { return _travelCategoryCode; }
            set { _travelCategoryCode = value; }
        }
        public string OfacCode
        {
            get { return _ofacCode; }
            set { _ofacCode = value; }
        }
        public string TicketNo
        {
            get { return _ticketNo; }
            set { _ticketNo = value; }
        }
        public string FareClass
        {
            get { return _fareClass; }
            set { _fareClass = value; }
        }
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }
        public string CurrencySymbol
        {
            get { return _currencySymbol; }
            set { _currencySymbol = value; }
        }
        public string FreqFlyerCarrierCode
        {
            get { return _freqFlyerCarrierCode; }
            set { _freqFlyerCarrierCode = value; }
        }
        public string FreqFlyerNo
        {
            get { return _freqFlyerNo; }
            set { _freqFlyerNo = value; }
        }
        public string SSR
        {
            get { return _ssr; }
            set { _ssr = value; }
        }
        /// <summary>
        /// Any non-empty SSR text counts, even text made only of separators, which SsrCodes would
        /// turn into an empty list.
        /// </summary>
        public bool HasSSRs
        {
            get { return !string.IsNullOrEmpty(_ssr); }
        }
        public bool IsPriority
        {
            get { return _isPriority; }
            set { _isPriority = value; }
        }
        /// <summary>
        /// Splits the raw SSR text into codes on commas, spaces, slashes, backslashes and any
        /// line-break form, and drops empty pieces. For example, "WCHR, VGML/DEAF" gives three
        /// codes: WCHR, VGML and DEAF. The text is split again on every read.
        /// </summary>
        public List<string> SsrCodes
        {
            get
            {
                // Trim removes whitespace that is not a separator, such as tabs. Runs of
                // separators leave empty pieces, which RemoveEmptyEntries discards. An empty SSR
                // gives an empty list.
                return _ssr.Split(new string[] { ",", " ", "/", @"\", "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            }
        }
        /// <summary>
        /// True when any SSR code begins with "WC", so codes such as WCHR or WCHC both match. A
        /// deleted passenger always gives false.
        /// </summary>
        public bool HasWheelChairSsr
        {
            get
            {
                // The empty check runs before SsrCodes is built, so a null or empty SSR returns
                // false without splitting anything.
                if (!this.IsDeleted && !string.IsNullOrEmpty(this.SSR))
                {
                    return this.SsrCodes.Any(ssrCode => ssrCode.StartsWith("WC"));
                }
                return false;
            }
        }
        public string PnlSeatNo
        {
            get { return _pnlSeatNo; }
            set { _pnlSeatNo = value; }
        }
        public string SeatNo
        {
            get { return _seatNo; }
            set { _seatNo = value; }
        }
        public string SeatingZone
        {
            get { return _seatingZone; }
            set { _seatingZone = value; }
        }
        /// <summary>
        /// Stored as a byte, so values outside 0 to 255 wrap in the default unchecked context. For
        /// example, setting 300 stores and reads back 44, and setting -1 reads back 255.
        /// </summary>
        public int SeatRow
        {
            get { return _seatRow; }
            set { _seatRow = (byte)value; }
        }
        public bool CheckedIn
        {
            get { return _checkedIn; }
            set { _checkedIn = value; }
        }
        /// <summary>
        /// A read-only alias that returns the same stored value as CheckedIn.
        /// </summary>
        public bool IsCheckedIn
        {
            get { return _checkedIn; }
        }
        public CheckInType CheckInLocation
        {
            get { return _checkInLocation; }
            set { _checkInLocation = value; }
        }
        public DateTime? CheckInTimestamp
        {
            get { return _checkInTimestamp; }
            set { _checkInTimestamp = value; }
        }
        public bool BpIssued
        {
            get { return _bpIssued; }
            set { _bpIssued = value; }
        }
        /// <summary>
        /// Reads the boarding-pass flag, so it is true exactly when BpIssued is true. Check-in
        /// alone does not make it true.
        /// </summary>
        public bool IsDcsProcessed
        {
            get { return _bpIssued; }
        }
        public byte BpPrintCount
        {
            get { return _bpPrintCount; }
            // The count is kept as given. Setting 1 or 3 reads back the same value.
            set { _bpPrintCount = value; }
        }
        public string BarcodeData
        {
            get { return _barcodeData; }
            set { _barcodeData = value; }
        }
        public byte[] Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        public byte[] BarcodeMobile
        {
            get { return _barcodeMobile; }
            set { _barcodeMobile = value; }
        }
        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        public string Telephone2
        {
            get { return _telephone2; }
            set { _telephone2 = value; }
        }
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }
        public byte[] Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        public HealthCheckVaccinationStatus HealthCheckVaccinationStatus
        {
            get { return _healthCheckVaccinationStatus; }
            set { _healthCheckVaccinationStatus = value; }
        }
        public HealthCheckVaccinationVerificationStatus HealthCheckVaccinationVerificationStatus
        {
            get { return _healthCheckVaccinationVerificationStatus; }
            set { _healthCheckVaccinationVerificationStatus = value; }
        }
        /// <summary>
        /// Both Verified and Bypassed count as verified. NotSet and every other status give false.
        /// </summary>
        public bool IsHealthCheckVaccinationVerified
        {
            get
            {
                return (_healthCheckVaccinationVerificationStatus == HealthCheckVaccinationVerificationStatus.Verified || _healthCheckVaccinationVerificationStatus == HealthCheckVaccinationVerificationStatus.Bypassed);
            }
        }
        public HealthCheckTestResult HealthCheckTestResult
        {
            get { return _healthCheckTestResult; }
            set { _healthCheckTestResult = value; }
        }
        public HealthCheckTestVerificationStatus HealthCheckTestVerificationStatus
        {
            get { return _healthCheckTestVerificationStatus; }
            set { _healthCheckTestVerificationStatus = value; }
        }
        public string HealthCheckVerificationStatus
        {
            get { return _healthCheckVerificationStatus; }
            set { _healthCheckVerificationStatus = value; }
        }
        public string HealthCheckVerificationRemarks
        {
            get { return _healthCheckVerificationRemarks; }
            set { _healthCheckVerificationRemarks = value; }
        }
        public string HealthCheckAttestationResponse
        {
            get { return _healthCheckAttestationResponse; }
            set { _healthCheckAttestationResponse = value; }
        }
        public string BagTags
        {
            get { return _bagTags; }
            set { _bagTags = value; }
        }
        public int CheckedStandardBags
        {
            get { return _checkedStandardBags; }
            set { _checkedStandardBags = value; }
        }
        public decimal CheckedStandardBagsWeight
        {
            get { return _checkedStandardBagsWeight; }
            set { _checkedStandardBagsWeight = value; }
        }
        public int CheckedHeavyBags
        {
            get { return _checkedHeavyBags; }
            set { _checkedHeavyBags = value; }
        }
        public decimal CheckedHeavyBagsWeight
        {
            get { return _checkedHeavyBagsWeight; }
            set { _checkedHeavyBagsWeight = value; }
        }
        /// <summary>
        /// A stored count that is set directly. It is not computed from the Bags list or from the
        /// per-type counts.
        /// </summary>
        public int TotalCheckedBags
        {
            get { return _totalCheckedBags; }
            set { _totalCheckedBags = value; }
        }
        public decimal TotalCheckedBagsWeight
        {
            get { return _totalCheckedBagsWeight; }
            set { _totalCheckedBagsWeight = value; }
        }
        public int TotalCarryOnBags
        {
            get { return _totalCarryOnBags; }
            set { _totalCarryOnBags = value; }
        }
        public decimal TotalCarryOnBagsWeight
        {
            get { return _totalCarryOnBagsWeight; }
            set { _totalCarryOnBagsWeight = value; }
        }
        public bool IsCarryOnBagIncluded
        {
            get { return _isCarryOnBagIncluded; }
            set { _isCarryOnBagIncluded = value; }
        }
        public int TotalGateCheckBags
        {
            get { return _totalGateCheckBags; }
            set { _totalGateCheckBags = value; }
        }
        public BagReportList Bags
        {
            get { return _bags; }
            set { _bags = value; }
        }
        /// <summary>
        /// Null-safe, so a missing list and an empty list both give false. The bag text members
        /// check this first, so they return empty text instead of failing.
        /// </summary>
        public bool HasBags
        {
            get { return (_bags != null ? (_bags.Count > 0) : false); }
        }
        /// <summary>
        /// Builds one line per bag that has a bag number, made of the tag prefix followed by the
        /// number. For example, prefix "0123" and number "456789" give "0123456789". Bags with an
        /// empty number are skipped, so these lines need not line up with the bag weight strings.
        /// </summary>
        public string BagTagLicensePlatesString
        {
            get
            {
                string licensePlates = string.Empty;
                if (HasBags)
                {
                    foreach (var bag in this.Bags)
                    {
                        if (!string.IsNullOrEmpty(bag.BagNo))
                        {
                            licensePlates += string.Format("{0}{1}", bag.BagTagPrefix, bag.BagNo) + Environment.NewLine;
                        }
                    }
                }
                // TrimEnd with an empty character array trims whitespace, which removes the final
                // line break. It would also remove any trailing spaces on the last plate.
                return licensePlates.TrimEnd(Array.Empty<char>());
            }
        }
        /// <summary>
        /// Writes exactly one line per bag: the weight with no decimals for a standard bag, or an
        /// empty line for a heavy bag. Line n therefore belongs to bag n in the list. For example,
        /// weights 23.4 (standard) and 30 (heavy) give "23", then a blank line.
        /// </summary>
        public string StandardBagsWeightString
        {
            get
            {
                string weightString = string.Empty;
                if (HasBags)
                {
                    foreach (var bag in this.Bags)
                    {
                        // Empty lines are kept on purpose to hold each bag's position. The final
                        // TrimEnd removes trailing blank lines, so heavy bags at the end of the
                        // list leave no line.
                        weightString = weightString + (bag.IsHeavy ? string.Empty : string.Format("{0:0}", bag.Weight)) + Environment.NewLine;
                    }
                }
                return weightString.TrimEnd(Array.Empty<char>());
            }
        }
        /// <summary>
        /// The mirror of StandardBagsWeightString: heavy bags show their rounded weight and
        /// standard bags leave an empty line. With the same two bags, the text is an empty first
        /// line and then "30".
        /// </summary>
        public string HeavyBagsWeightString
        {
            get
            {
                string weightString = string.Empty;
                if (HasBags)
                {
                    foreach (var bag in this.Bags)
                    {
                        weightString += (bag.IsHeavy ? string.Format("{0:0}", bag.Weight) : string.Empty) + Environment.NewLine;
                    }
                }
                return weightString.TrimEnd(Array.Empty<char>());
            }
        }
        public AncillaryChargeReportList UnpaidAncillaryCharges
        {
            get { return _unpaidAncillaryCharges; }
            set { _unpaidAncillaryCharges = value; }
        }
        /// <summary>
        /// Null-safe, like HasBags. The string and total members below loop over the list directly
        /// and expect it to be assigned.
        /// </summary>
        public bool HasUnpaidAncillaryCharges
        {
            get { return (_unpaidAncillaryCharges != null ? (_unpaidAncillaryCharges.Count > 0) : false); }
        }
        /// <summary>
        /// One line per unpaid charge: the name cut to 25 characters, the description cut to 35,
        /// the original amount, and a waived part only when the waived amount is above zero. For
        /// example, "$" with 50 and 10 waived gives "Name - Desc | Cost: $50.00 | Waived: $10.00".
        /// Every line, including the last, ends in a line break, because nothing is trimmed.
        /// </summary>
        public string UnpaidAncillaryChargesString
        {
            get
            {
                string allCharges = string.Empty;
                foreach (AncillaryChargeReportItem charge in this.UnpaidAncillaryCharges)
                {
                    // Amounts use the "n2" format, so group separators and the decimal mark follow
                    // the current culture. The currency symbol is the stored CurrencySymbol, not a
                    // culture symbol.
                    allCharges += string.Format("{0} - {1} | Cost: {2} {3}",
                                           (charge.ChargeName.Length > 25) ? charge.ChargeName.Substring(0, 25) : charge.ChargeName,
                                           (charge.Description.Length > 35) ? charge.Description.Substring(0, 35) : charge.Description,
                                           string.Format("{0}{1:n2}", this._currencySymbol, charge.OriginalAmount),
                                           (charge.WaivedAmount > 0) ? "| Waived: " + string.Format("{0}{1:n2}", this._currencySymbol, charge.WaivedAmount) : string.Empty);
                    // The line break is added after each charge, so the combined text ends with a
                    // line break.
                    allCharges += Environment.NewLine;
                }
                return allCharges;
            }
        }
        public decimal WaivedTotal
        {
            get
            {
                decimal totalWaived;
                totalWaived = 0;
                foreach (AncillaryChargeReportItem charge in this.UnpaidAncillaryCharges)
                {
                }
                return totalWaived;
            }
        }
        public string WaivedTotalToString
        {
            get
            {
                decimal totalWaived;
                totalWaived = 0;
                foreach (AncillaryChargeReportItem charge in this.UnpaidAncillaryCharges)
                {
                }
                return totalWaived.ToString("$#,##0.00");
            }
        }
        /// <summary>
        /// Adds original minus waived for each unpaid charge. For example, charges of 50 with 10
        /// waived and 20 with none waived give 60. A charge waived beyond its amount lowers the
        /// total, and an empty list gives 0.
        /// </summary>
        public decimal TotalCharge
        {
            get
            {
                decimal totalCharge;
                totalCharge = 0;
                foreach (AncillaryChargeReportItem charge in this.UnpaidAncillaryCharges)
                {
                    totalCharge += charge.OriginalAmount - charge.WaivedAmount;
                }
                return totalCharge;
            }
        }
        /// <summary>
        /// Computes the same net total as TotalCharge, then prefixes the stored currency symbol and
        /// applies the culture's "n2" format. For example, "$" and 60 give "$60.00".
        /// </summary>
        public string TotalChargeToString
        {
            get
            {
                decimal totalCharge;
                totalCharge = 0;
                foreach (AncillaryChargeReportItem charge in this.UnpaidAncillaryCharges)
                {
                    totalCharge += charge.OriginalAmount - charge.WaivedAmount;
                }
                return string.Format("{0}{1:n2}", this._currencySymbol, totalCharge);
            }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        /// <summary>
        /// Besides being stored, this flag turns off the vetting flags, the vetting code, the
        /// screening flags and the wheelchair check. PrintSelecteeStatus and the screening code and
        /// description do not look at it.
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
        public string CheckInUsername
        {
            get { return _checkInUsername; }
            set { _checkInUsername = value; }
        }
        public string BaggageUsername
        {
            get { return _baggageUsername; }
            set { _baggageUsername = value; }
        }
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        #endregion
    }
}
