/*
 * Models passenger name records in memory: a PNR owns a list of flight legs and a list of
 * passenger reservations, and each reservation in turn owns tickets, flight details and check-in
 * collections. Every type has a matching list class built on BaseObjectList. Most setters clean
 * the incoming value with shared string and date helpers and then hand it to ChangeProperty, while
 * the collection and timestamp setters write their fields directly. PnrGov readiness is decided
 * per PNR by whether it has at least one flight and one reservation. PNRs gathers those checks and
 * their error text, and its lookups walk from the list into each PNR's Reservations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using Formatting = TORVODEX.Shared.Helpers.Formatting;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    #region PNR
    /// <summary>
    /// One booking record, identified by its record locator and booking number, with agency and
    /// contact details plus the flight legs and reservations that belong to it.
    /// </summary>
    [Serializable()]
    public class PNR : BaseObject
    {
        #region Business State Data

        /// <summary>
        /// Starts as Guid.Empty and changes only through the ID setter, which routes through
        /// ChangeProperty.
        /// </summary>
        private System.Guid _id;
        private string _recordLocator;
        private string _bookingNo;
        private DateTime? _bookingCreatedDate;
        private string _agencyName;
        private string _agencyIATA;
        private string _agencyPhoneNo;
        private string _contactStreet;
        private string _contactCity;
        private string _contactState;
        private string _contactPostalCode;
        private string _contactCountryCode;
        private string _contactPhoneNo;
        /// <summary>
        /// Both collections start as empty instances, so the Has* checks answer false rather than
        /// throwing; the public setters can still replace them with null, which those checks also
        /// treat as empty.
        /// </summary>
        private PnrFlights _pnrFlights;
        private Reservations _reservations;
        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion
        #region Factory Methods

        /// <summary>
        /// Every string field starts as String.Empty rather than null, because IsValidRecordLocator
        /// hands _recordLocator straight to Regex.IsMatch, which throws on a null input.
        /// </summary>
        public PNR()
        {
            _id = System.Guid.Empty;
            _recordLocator = String.Empty;
            _bookingNo = String.Empty;
            _bookingCreatedDate = null;
            _agencyName = String.Empty;
            _agencyIATA = String.Empty;
            _agencyPhoneNo = String.Empty;
            _contactStreet = String.Empty;
            _contactCity = String.Empty;
            _contactState = String.Empty;
            _contactPostalCode = String.Empty;
            _contactCountryCode = String.Empty;
            _contactPhoneNo = String.Empty;
            _pnrFlights = new PnrFlights();
            _reservations = new Reservations();
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        #endregion
        #region Business Validation Rules

        /// <summary>
        /// Adds one rule to whatever the base class supplies, pairing the property name and message
        /// with IsValidRecordLocator as its predicate.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> my_rules = base.CreateValidationRules ();

            my_rules.Add (new SimpleValidationRule ("RecordLocator", "Record Locator is required", IsValidRecordLocator));

            return my_rules;
        }

        #endregion
        #region Extended Validation Rules

        #region IsValidRecordLocator

        /// <summary>
        /// Accepts exactly six word characters (letters, digits or underscore), for example
        /// "ABC123"; an empty locator, a five-character one or one containing a dash fails.
        /// </summary>
        public bool IsValidRecordLocator()
        {
            return Regex.IsMatch(_recordLocator, @"^(\w{6})$");
        }

        #endregion
        #region IsValidForPnrGovMessaging

        /// <summary>
        /// A PNR is ready for PnrGov messaging only when both lists are non-null and non-empty;
        /// GetPnrGovMessagingValidationErrors reports which of the two is missing.
        /// </summary>
        public bool IsValidForPnrGovMessaging()
        {
            return (HasPnrFlights && HasReservations);
        }

        #endregion

        #endregion
        #region Business Methods

        #region ID

        public System.Guid ID
        {
            get { return _id; }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        #endregion
        #region RecordLocator

        public string RecordLocator
        {
            get { return _recordLocator; }
            set
            {
                // The value goes through FormatString with a limit argument of 6, the same length
                // the record locator regex requires.
                ChangeProperty("RecordLocator", ref _recordLocator, FormatString(value, true, 6));
            }
        }

        #endregion
        #region BookingNo

        public string BookingNo
        {
            get { return _bookingNo; }
            set
            {
                ChangeProperty("BookingNo", ref _bookingNo, FormatString(value, true, 25));
            }
        }

        #endregion
        #region BookingCreatedDate

        public DateTime? BookingCreatedDate
        {
            get { return _bookingCreatedDate; }
            set
            {
                // The field holds whatever Formatting.ParseDate returns for the given value, not
                // the raw value itself, so GetPnrByRecordLocator has to compare against that
                // parsed form.
                ChangeProperty("BookingCreatedDate", ref _bookingCreatedDate, Formatting.ParseDate(value, DateTimeline.date_past, DateType.StartDate));
            }
        }

        #endregion
        #region AgencyName

        public string AgencyName
        {
            get { return _agencyName; }
            set
            {
                // Characters are stripped first, with a space and a dash passed as extra
                // arguments, then the result is normalized, and only then does FormatString apply
                // the length limit of 100.
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("AgencyName", ref _agencyName, FormatString(value, true, 100));
            }
        }

        #endregion
        #region AgencyIATA

        public string AgencyIATA
        {
            get { return _agencyIATA; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("AgencyIATA", ref _agencyIATA, FormatString(value, true, 30));
            }
        }

        #endregion
        #region AgencyPhoneNo

        public string AgencyPhoneNo
        {
            get { return _agencyPhoneNo; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("AgencyPhoneNo", ref _agencyPhoneNo, FormatString(value, true, 15));
            }
        }

        #endregion
        #region HasAgencyIdentifier

        /// <summary>
        /// True when either the name or the IATA code is non-empty; the agency phone number plays
        /// no part in this check.
        /// </summary>
        public bool HasAgencyIdentifier
        {
            get {
                return (!String.IsNullOrEmpty(AgencyName) || !String.IsNullOrEmpty(AgencyIATA));
            }
        }

        #endregion
        #region ContactStreet

        public string ContactStreet
        {
            get { return _contactStreet; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactStreet", ref _contactStreet, FormatString(value, true, 35));
            }
        }

        #endregion
        #region ContactCity

        public string ContactCity
        {
            get { return _contactCity; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactCity", ref _contactCity, FormatString(value, true, 35));
            }
        }

        #endregion
        #region ContactState

        public string ContactState
        {
            get { return _contactState; }
            set
            {
                // Unlike the street, city and postal code setters, this one skips
                // RemoveNonAlphaNumericCharacters and only normalizes before FormatString applies
                // a limit of 2.
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactState", ref _contactState, FormatString(value, true, 2));
            }
        }

        #endregion
        #region ContactPostalCode

        public string ContactPostalCode
        {
            get { return _contactPostalCode; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactPostalCode", ref _contactPostalCode, FormatString(value, true, 17));
            }
        }

        #endregion
        #region ContactCountryCode

        public string ContactCountryCode
        {
            get { return _contactCountryCode; }
            set
            {
                // Like ContactState, only normalization runs here, and the limit argument is 3.
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactCountryCode", ref _contactCountryCode, FormatString(value, true, 3));
            }
        }

        #endregion
        #region HasContactAddress

        /// <summary>
        /// Any one non-empty address part is enough, so a lone country code counts as an address;
        /// the phone number is checked separately by HasContactPhone.
        /// </summary>
        public bool HasContactAddress
        {
            get {
                return (!String.IsNullOrEmpty(ContactStreet) ||
                        !String.IsNullOrEmpty(ContactCity) ||
                        !String.IsNullOrEmpty(ContactState) ||
                        !String.IsNullOrEmpty(ContactPostalCode) ||
                        !String.IsNullOrEmpty(ContactCountryCode));
            }
        }

        #endregion
        #region ContactPhoneNo

        public string ContactPhoneNo
        {
            get { return _contactPhoneNo; }
            set
            {
                value = StringExtension.RemoveNonAlphaNumericCharacters(value, ' ', '-');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("ContactPhoneNo", ref _contactPhoneNo, FormatString(value, true, 15));
            }
        }

        #endregion
        #region HasContactPhone

        public bool HasContactPhone
        {
            get {
                return !String.IsNullOrEmpty(ContactPhoneNo);
            }
        }

        #endregion
        #region PnrFlights

        /// <summary>
        /// Assigned directly without ChangeProperty, so replacing the whole list goes through no
        /// change notification and no formatting; a null assigned here makes HasPnrFlights false.
        /// </summary>
        public PnrFlights PnrFlights
        {
            get { return _pnrFlights; }
            set { _pnrFlights = value; }
        }

        #endregion
        #region HasPnrFlights

        /// <summary>
        /// The null test comes first, so a list replaced with null reads as having no flights
        /// instead of throwing.
        /// </summary>
        public bool HasPnrFlights
        {
            get {
                return (_pnrFlights != null && _pnrFlights.Count > 0);
            }
        }

        #endregion
        #region Reservations

        public Reservations Reservations
        {
            get { return _reservations; }
            set { _reservations = value; }
        }

        #endregion
        #region HasReservations

        public bool HasReservations
        {
            get {
                return (_reservations != null && _reservations.Count > 0);
            }
        }

        #endregion
        #region CreatedTimestampUTC

        /// <summary>
        /// Both timestamps are plain fields set directly, not through ChangeProperty, and start as
        /// null in the constructor.
        /// </summary>
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        #endregion
        #region UpdatedTimestampUTC

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion

        #region ToString

        /// <summary>
        /// With locator "ABC123", booking number "B1" and no creation date, this gives "PNR:
        /// ABC123, Booking No: B1, Booking Created Date: n/a"; a date that is present is printed
        /// with ToShortDateString in the current culture.
        /// </summary>
        public override string ToString()
        {
            return String.Format("PNR: {0}, Booking No: {1}, Booking Created Date: {2}",
                RecordLocator,
                BookingNo,
                (BookingCreatedDate.HasValue ? BookingCreatedDate.Value.ToShortDateString() : "n/a")
            );
        }

        #endregion

        #region Messaging Support

        /// <summary>
        /// Builds HTML-style lines, each starting with a bullet and ending in "&lt;br&gt;"; a PNR
        /// with no flights and no reservations yields two lines, one for each, both naming the
        /// locator, while a valid PNR yields an empty string.
        /// </summary>
        public string GetPnrGovMessagingValidationErrors()
        {
            string my_validationErrors = String.Empty;

            if (!HasPnrFlights)
            {
                my_validationErrors = String.Format("{0}• Missing Flight Itinerary for PNR: {1}<br>", my_validationErrors, _recordLocator);
            }

            if (!HasReservations)
            {
                my_validationErrors = String.Format("{0}• Missing Reservations for PNR: {1}<br>", my_validationErrors, _recordLocator);
            }

            return my_validationErrors;
        }

        #endregion

        #endregion
    }
    #endregion
    #region PNRs

    /// <summary>
    /// A list of PNR objects with aggregate validation and lookups by record locator or by
    /// passenger.
    /// </summary>
    [Serializable()]
    public class PNRs : BaseObjectList<PNR>
    {
        public PNRs()
        {
        }

        public void AddPNR(PNR pnr)
        {
            Add(pnr);
        }

        #region IsValidForPnrGovMessaging

        /// <summary>
        /// Uses LINQ All, so an empty list counts as valid; a single PNR that lacks flights or
        /// reservations makes the whole list invalid.
        /// </summary>
        public bool IsValidForPnrGovMessaging()
        {
            return this.All(x => x.IsValidForPnrGovMessaging());
        }

        #endregion

        #region GetPnrGovMessagingValidationErrors

        /// <summary>
        /// Appends the error text of each failing PNR in list order and skips valid ones, so the
        /// result is empty when every PNR passes or when the list is empty.
        /// </summary>
        public string GetPnrGovMessagingValidationErrors()
        {
            string my_validationErrors = String.Empty;

            foreach (PNR pnr in this)
            {
                if (!pnr.IsValidForPnrGovMessaging())
                {
                    my_validationErrors = String.Format("{0}{1}", my_validationErrors, pnr.GetPnrGovMessagingValidationErrors());
                }
            }

            return my_validationErrors;
        }

        #endregion
        #region GetPnrByRecordLocator

        /// <summary>
        /// Record locators are matched ordinally and case-insensitively. When bookingCreatedDate is
        /// given, the PNR must also carry an equal date, and one with no date never matches; when
        /// it is omitted, the date is ignored. The result comes from SingleOrNull over these
        /// matches.
        /// </summary>
        public PNR GetPnrByRecordLocator(string recordLocator, DateTime? bookingCreatedDate = null)
        {
            return this.SingleOrNull<PNR>(x => x.RecordLocator.Equals(recordLocator, StringComparison.OrdinalIgnoreCase) &&
                                               (!bookingCreatedDate.HasValue ||
                                               (x.BookingCreatedDate.HasValue && x.BookingCreatedDate.Equals(bookingCreatedDate))));
        }

        #endregion
        #region GetReservationByNameAndDOB

        /// <summary>
        /// Searches each PNR's Reservations in list order and stops at the first non-null hit,
        /// returning null for an empty list or when nothing matches. It relies on every PNR's
        /// Reservations being non-null: the constructor supplies an empty list, but the setter
        /// accepts null.
        /// </summary>
        public Reservation GetReservationByNameAndDOB(string lastName, string firstName, DateTime? dob)
        {
            Reservation my_reservation = null;

            foreach (PNR pnr in this)
            {
                my_reservation = pnr.Reservations.GetReservationByNameAndDOB(lastName, firstName, dob);
                if (my_reservation != null) { break; }
            }

            return my_reservation;
        }

        #endregion
    }

    #endregion

    #region PnrFlight

    /// <summary>
    /// One scheduled flight leg of a PNR, linked to its parent through PnrID.
    /// </summary>
    [Serializable()]
    public class PnrFlight : BaseObject
    {
        #region Business State Data

        private Guid _id;
        private Guid _pnrID;
        private string _carrierCode;
        private string _flightNo;
        private string _origin;
        private string _destination;
        private DateTime? _scheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;
        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion
        #region Factory Methods

        public PnrFlight()
        {
            _id = Guid.Empty;
            _pnrID = Guid.Empty;
            _carrierCode = String.Empty;
            _flightNo = String.Empty;
            _origin = String.Empty;
            _destination = String.Empty;
            _scheduledDepartureTime = null;
            _scheduledArrivalTime = null;
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        /// <summary>
        /// Copies the flight's values straight into the fields, bypassing the property setters.
        /// FormatString, ParseDate and ChangeProperty therefore do not run on these values, and a
        /// null flight throws. ID and PnrID stay Guid.Empty until they are set.
        /// </summary>
        public PnrFlight(Flight flight)
        {
            _id = Guid.Empty;
            _pnrID = Guid.Empty;
            _carrierCode = flight.CarrierCode;
            _flightNo = flight.FlightNo;
            _origin = flight.Origin;
            _destination = flight.Destination;
            _scheduledDepartureTime = flight.ScheduledDepartureTime;
            _scheduledArrivalTime = flight.ScheduledArrivalTime;
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        #endregion
        #region Business Validation Rules

        /// <summary>
        /// Six rules, one for each routing field, each paired with its IsValid* predicate; the
        /// carrier, flight number and airport checks are regexes, and the two time checks only
        /// require a value.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> my_rules = base.CreateValidationRules();

            my_rules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", IsValidCarrier));
            my_rules.Add(new SimpleValidationRule("FlightNo", "Flight No is invalid", IsValidFlightNo));
            my_rules.Add(new SimpleValidationRule("Origin", "Origin is required", IsValidOrigin));
            my_rules.Add(new SimpleValidationRule("Destination", "Destination is required", IsValidDestination));
            my_rules.Add(new SimpleValidationRule("ScheduledDepartureTime", "Scheduled Date/Time of Departure is required", IsValidScheduledDepartureTime));
            my_rules.Add(new SimpleValidationRule("ScheduledArrivalTime", "Scheduled Date/Time of Arrival is required", IsValidScheduledArrivalTime));

            return my_rules;
        }

        #endregion
        #region Extended Validation Rules

        #region IsValidCarrier

        public bool IsValidCarrier()
        {
            // Accepts two or three capital letters ("AB", "ABC"), a letter then a digit with an
            // optional letter after ("A1", "A1B"), a digit then a letter ("1A"), or three digits
            // ("123"); lowercase fails, so the match relies on the setter having produced
            // uppercase.
            return Regex.IsMatch(_carrierCode, @"^([A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})$");
        }

        #endregion
        #region IsValidFlightNo

        public bool IsValidFlightNo()
        {
            // One to four digits with an optional single capital letter after them, such as "7",
            // "1234" or "123A"; "12345" or a leading carrier code fails.
            return Regex.IsMatch(_flightNo, @"^(\d{1,4}[A-Z]?)$");
        }

        #endregion
        #region IsValidOrigin

        public bool IsValidOrigin()
        {
            // Exactly three capital letters; IsValidDestination applies the same pattern to the
            // destination.
            return Regex.IsMatch(_origin, @"^([A-Z]{3})$");
        }

        #endregion
        #region IsValidDestination

        public bool IsValidDestination()
        {
            return Regex.IsMatch(_destination, @"^([A-Z]{3})$");
        }

        #endregion
        #region IsValidScheduledDepartureTime

        /// <summary>
        /// Only presence is checked, so any date ParseDate produced passes, and departure is not
        /// compared against arrival.
        /// </summary>
        public bool IsValidScheduledDepartureTime()
        {
            return _scheduledDepartureTime.HasValue;
        }

        #endregion
        #region IsValidScheduledArrivalTime

        public bool IsValidScheduledArrivalTime()
        {
            return _scheduledArrivalTime.HasValue;
        }

        #endregion

        #endregion
        #region Business Methods

        #region ID

        public Guid ID
        {
            get { return _id; }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        #endregion
        #region PnrID

        public Guid PnrID
        {
            get { return _pnrID; }
            set
            {
                ChangeProperty("PnrID", ref _pnrID, value);
            }
        }

        #endregion
        #region CarrierCode

        public string CarrierCode
        {
            get { return _carrierCode; }
            set
            {
                ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3));
            }
        }

        #endregion
        #region FlightNo

        public string FlightNo
        {
            get { return _flightNo; }
            set
            {
                ChangeProperty("FlightNo", ref _flightNo, FormatString(value, true, 6));
            }
        }

        #endregion
        #region FullFlightNo

        /// <summary>
        /// Joins the carrier and the number with no separator, so "AB" and "123" give "AB123"; an
        /// empty carrier leaves just the number.
        /// </summary>
        public string FullFlightNo
        {
            get {
                return String.Format("{0}{1}", CarrierCode, FlightNo);
            }
        }

        #endregion
        #region Origin

        public string Origin
        {
            get { return _origin; }
            set
            {
                ChangeProperty("Origin", ref _origin, FormatString(value, true, 3));
            }
        }

        #endregion
        #region Destination

        public string Destination
        {
            get { return _destination; }
            set
            {
                ChangeProperty("Destination", ref _destination, FormatString(value, true, 3));
            }
        }

        #endregion
        #region ScheduledDepartureTime

        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            set
            {
                // Departure and arrival both go through ParseDate with the same arguments used for
                // the booking date and the date of birth.
                ChangeProperty("ScheduledDepartureTime", ref _scheduledDepartureTime, Formatting.ParseDate(value, DateTimeline.date_past, DateType.StartDate));
            }
        }

        #endregion
        #region ScheduledArrivalTime

        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set
            {
                ChangeProperty("ScheduledArrivalTime", ref _scheduledArrivalTime, Formatting.ParseDate(value, DateTimeline.date_past, DateType.StartDate));
            }
        }

        #endregion
        #region CreatedTimestampUTC

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        #endregion
        #region UpdatedTimestampUTC

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Carrier "AB", number "123", origin "AAA" and destination "BBB" give "AB123 AAA-BBB ("
        /// followed by the departure date in the dd-MMM-yyyy format passed to FormatDate and a
        /// closing ")".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}{1} {2}-{3} ({4})", CarrierCode, FlightNo, Origin, Destination, Formatting.FormatDate(ScheduledDepartureTime, DateFormat.StandardDate, "dd-MMM-yyyy"));
        }

        #endregion

        #endregion
    }

    #endregion
    #region PnrFlights

    /// <summary>
    /// Holds the flight legs of one PNR; AddFlight only forwards to Add.
    /// </summary>
    [Serializable()]
    public class PnrFlights : BaseObjectList<PnrFlight>
    {
        public PnrFlights()
        {
        }

        public void AddFlight(PnrFlight flight)
        {
            Add(flight);
        }
    }

    #endregion

    #region Reservation

    /// <summary>
    /// One passenger within a PNR, with names, date of birth and travel document data, plus
    /// per-passenger tickets, flight details and check-in collections.
    /// </summary>
    [Serializable()]
    public class Reservation : BaseObject
    {
        #region Business State Data

        private System.Guid _id;
        private System.Guid _pnrID;
        /// <summary>
        /// An object reference to the parent, kept apart from _pnrID: setting one does not update
        /// the other, and IsValidPNR looks only at _pnrID.
        /// </summary>
        private PNR _pnr;
        private string _uid;
        private string _referenceNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private string _nationality;
        private string _residence;
        private string _travelDocType;
        private string _travelDocNo;
        private DateTime? _travelDocExpiry;
        private string _travelDocIssue;
        private string _otherPassengers;
        private ReservationTickets _reservationTickets;
        private ReservationFlightDetails _reservationFlightDetails;
        private CheckInDetails _checkInDetails;
        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion
        #region Factory Methods

        /// <summary>
        /// As in PNR, strings start empty and collections start as empty instances, so the
        /// IsNullOrEmpty rules and Has* checks work on a freshly built object.
        /// </summary>
        public Reservation()
        {
            _id = System.Guid.Empty;
            _pnrID = System.Guid.Empty;
            _pnr = null;
            _uid = String.Empty;
            _referenceNo = String.Empty;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _nationality = String.Empty;
            _residence = String.Empty;
            _travelDocType = String.Empty;
            _travelDocNo = String.Empty;
            _travelDocExpiry = null;
            _travelDocIssue = String.Empty;
            _otherPassengers = String.Empty;
            _reservationTickets = new ReservationTickets();
            _reservationFlightDetails = new ReservationFlightDetails();
            _checkInDetails = new CheckInDetails();
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        #endregion
        #region Business Validation Rules

        /// <summary>
        /// Only the parent id, UID, last name and first name are required; date of birth, gender
        /// and travel document fields have no rule here.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> my_rules = base.CreateValidationRules();

            my_rules.Add(new SimpleValidationRule("PnrID", "PNR is required", IsValidPNR));
            my_rules.Add(new SimpleValidationRule("UID", "UID is required", IsValidUID));
            my_rules.Add(new SimpleValidationRule("LastName", "Last Name is required", IsValidLastName));
            my_rules.Add(new SimpleValidationRule("FirstName", "First Name is required", IsValidFirstName));

            return my_rules;
        }

        #endregion
        #region Extended Validation Rules

        #region IsValidPNR

        /// <summary>
        /// Valid once any non-empty Guid has been assigned to PnrID, whether or not the PNR
        /// reference is set.
        /// </summary>
        public bool IsValidPNR()
        {
            return (_pnrID != System.Guid.Empty);
        }

        #endregion
        #region IsValidUID

        public bool IsValidUID()
        {
            return (!String.IsNullOrEmpty(_uid));
        }

        #endregion
        #region IsValidLastName

        public bool IsValidLastName()
        {
            return (!String.IsNullOrEmpty(_lastName));
        }

        #endregion
        #region IsValidFirstName

        public bool IsValidFirstName()
        {
            return (!String.IsNullOrEmpty(_firstName));
        }

        #endregion

        #endregion
        #region Business Methods

        #region ID

        public System.Guid ID
        {
            get { return _id; }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        #endregion
        #region PnrID

        public System.Guid PnrID
        {
            get { return _pnrID; }
            set
            {
                ChangeProperty("PnrID", ref _pnrID, value);
            }
        }

        #endregion
        #region PNR

        public PNR PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        #endregion
        #region UID

        public string UID
        {
            get { return _uid; }
            set
            {
                // Stored exactly as given, with no FormatString step, so GetReservationByUID
                // compares against the raw value.
                ChangeProperty("UID", ref _uid, value);
            }
        }

        #endregion
        #region ReferenceNo

        public string ReferenceNo
        {
            get { return _referenceNo; }
            set
            {
                // The only text setter here that passes false as FormatString's second argument;
                // its limit is 10.
                ChangeProperty("ReferenceNo", ref _referenceNo, FormatString(value, false, 10));
            }
        }

        #endregion
        #region LastName

        public string LastName
        {
            get { return _lastName; }
            set
            {
                // Called as an extension method, and with only a space as the extra argument,
                // where the agency and contact setters also pass a dash; the same three steps are
                // used for the first name, middle name, travel document number and other
                // passengers.
                value = value.RemoveNonAlphaNumericCharacters(' ');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("LastName", ref _lastName, FormatString(value, true, 35));
            }
        }

        #endregion
        #region FirstName

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("FirstName", ref _firstName, FormatString(value, true, 35));
            }
        }

        #endregion
        #region MiddleName

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("MiddleName", ref _middleName, FormatString(value, true, 35));
            }
        }

        #endregion
        #region FullName

        /// <summary>
        /// With last name "SMITH", first name "JOHN" and an empty middle name, Format gives "SMITH,
        /// JOHN " and Trim removes the trailing space. If either the last or the first name is
        /// empty, only the last name is returned, which may itself be empty.
        /// </summary>
        public string FullName
        {
            get {
                if (!String.IsNullOrEmpty(LastName) && !String.IsNullOrEmpty(FirstName))
                {
                    return String.Format("{0}, {1} {2}", LastName, FirstName, MiddleName).Trim();
                }

                return LastName;
            }
        }

        #endregion
        #region DOB

        public DateTime? DOB
        {
            get { return _dob; }
            set
            {
                // The parsed result is what Reservations.GetReservationByNameAndDOB compares, so a
                // dob used for lookup must be in the same form to match.
                ChangeProperty("DOB", ref _dob, Formatting.ParseDate(value, DateTimeline.date_past, DateType.StartDate));
            }
        }

        #endregion
        #region Gender

        public string Gender
        {
            get { return _gender; }
            set
            {
                ChangeProperty("Gender", ref _gender, FormatString(value, true, 1));
            }
        }

        #endregion
        #region Nationality

        public string Nationality
        {
            get { return _nationality; }
            set
            {
                ChangeProperty("Nationality", ref _nationality, FormatString(value, true, 3));
            }
        }

        #endregion
        #region Residence

        public string Residence
        {
            get { return _residence; }
            set
            {
                ChangeProperty("Residence", ref _residence, FormatString(value, true, 3));
            }
        }

        #endregion
        #region TravelDocType

        public string TravelDocType
        {
            get { return _travelDocType; }
            set
            {
                ChangeProperty("TravelDocType", ref _travelDocType, FormatString(value, true, 2));
            }
        }

        #endregion
        #region TravelDocNo

        public string TravelDocNo
        {
            get { return _travelDocNo; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ');
                value = StringExtension.NormalizeString(value);
                ChangeProperty("TravelDocNo", ref _travelDocNo, FormatString(value, true, 35));
            }
        }

        #endregion
        #region TravelDocExpiry

        public DateTime? TravelDocExpiry
        {
            get { return _travelDocExpiry; }
            set
            {
                // Uses the same ParseDate arguments as the date of birth, so the expiry date is
                // parsed the same way.
                ChangeProperty("TravelDocExpiry", ref _travelDocExpiry, Formatting.ParseDate(value, DateTimeline.date_past, DateType.StartDate));
            }
        }

        #endregion
        #region TravelDocIssue

        public string TravelDocIssue
        {
            get { return _travelDocIssue; }
            set
            {
                ChangeProperty("TravelDocIssue", ref _travelDocIssue, FormatString(value, true, 3));
            }
        }

        #endregion
        #region OtherPassengers

        public string OtherPassengers
        {
            get { return _otherPassengers; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ');
                value = StringExtension.NormalizeString(value);
                // Passes 0 as FormatString's limit argument, where every other text setter passes
                // a positive length.
                ChangeProperty("OtherPassengers", ref _otherPassengers, FormatString(value, true, 0));
            }
        }

        #endregion
        #region ReservationTickets

        public ReservationTickets ReservationTickets
        {
            get { return _reservationTickets; }
            set { _reservationTickets = value; }
        }

        #endregion
        #region HasReservationTickets

        /// <summary>
        /// Null-safe like the other Has* checks, so a replaced-with-null list reads as having no
        /// tickets.
        /// </summary>
        public bool HasReservationTickets
        {
            get {
                return (_reservationTickets != null && _reservationTickets.Count > 0);
            }
        }

        #endregion
        #region ReservationFlightDetails

        public ReservationFlightDetails ReservationFlightDetails
        {
            get { return _reservationFlightDetails; }
            set { _reservationFlightDetails = value; }
        }

        #endregion
        #region HasReservationFlightDetails

        public bool HasReservationFlightDetails
        {
            get {
                return (_reservationFlightDetails != null && _reservationFlightDetails.Count > 0);
            }
        }

        #endregion
        #region CheckInDetails

        public CheckInDetails CheckInDetails
        {
            get { return _checkInDetails; }
            set { _checkInDetails = value; }
        }

        #endregion
        #region HasCheckInDetails

        public bool HasCheckInDetails
        {
            get {
                return (_checkInDetails != null && _checkInDetails.Count > 0);
            }
        }

        #endregion
        #region CreatedTimestampUTC

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        #endregion
        #region UpdatedTimestampUTC

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion

        #region ToString

        /// <summary>
        /// FullName and the date of birth feed the string; a missing date prints "n/a", and a
        /// present one uses ToShortDateString in the current culture.
        /// </summary>
        public override string ToString()
        {
            return String.Format("UID: {0}, Reference No: {1}, Name: {2}, DOB: {3}, Other Passengers: {4}",
                UID,
                ReferenceNo,
                FullName,
                (DOB.HasValue ? DOB.Value.ToShortDateString() : "n/a"),
                OtherPassengers
            );
        }

        #endregion

        #endregion
    }

    #endregion
    #region Reservations

    /// <summary>
    /// The reservations of one PNR, with lookups by UID or by name and date of birth.
    /// </summary>
    [Serializable()]
    public class Reservations : BaseObjectList<Reservation>
    {
        public Reservations()
        {
        }

        public void AddReservation(Reservation reservation)
        {
            Add(reservation);
        }

        #region GetReservationByUID

        public Reservation GetReservationByUID(string uid)
        {
            // UIDs are compared ordinally and case-insensitively; the result comes from
            // SingleOrNull over these matches.
            return this.SingleOrNull<Reservation>(x => x.UID.Equals(uid, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
        #region GetReservationByNameAndDOB

        /// <summary>
        /// Both names are matched case-insensitively, while the date of birth uses Nullable
        /// equality, so a null dob matches only reservations that have no date of birth, and a date
        /// matches only if it is exactly equal, time included.
        /// </summary>
        public Reservation GetReservationByNameAndDOB(string lastName, string firstName, DateTime? dob)
        {
            return this.SingleOrNull<Reservation>(x => x.LastName.Equals(lastName, StringComparison.OrdinalIgnoreCase) &&
                                                       x.FirstName.Equals(firstName, StringComparison.OrdinalIgnoreCase) &&
                                                       x.DOB.Equals(dob));
        }

        #endregion
    }

    #endregion
}
