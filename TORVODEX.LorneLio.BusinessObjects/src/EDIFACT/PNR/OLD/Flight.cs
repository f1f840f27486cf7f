/*
 * Represents one flight segment with identifying Guids, flight number, status, booking codes,
 * party size, departure and arrival times, airports and country codes, and carrier and tail
 * details. It also holds four child lists for booking references, SSRs, OSIs and check-in details.
 * The constructor presets every string to empty and creates each list, so callers can add children
 * without a null check unless a setter later replaces a list with null. Only Number and
 * DepartureAirportCode trim in their setters; all other values are stored exactly as given.
 * IsValid runs seven independent regex checks in a fixed order and appends one message per
 * failure, so one call reports every bad field.
 */
using TORVODEX.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class Flight : EdifactBase
    {
        #region Regex

        /// <summary>
        /// Requires two or three ASCII letters or digits: "123" and "AB1" match, while "1234" does
        /// not.
        /// </summary>
        private const string REGEX_Number = @"^([a-zA-Z0-9]{2,3})$";
        /// <summary>
        /// Allows one to seven ASCII letters or digits, so an empty origin airport fails.
        /// </summary>
        private const string REGEX_OriginAirport = @"^([a-zA-Z0-9]{1,7})$";
        /// <summary>
        /// Allows zero to ten letters, digits or hyphens. The empty default matches, which makes
        /// this the only check a new Flight passes.
        /// </summary>
        private const string REGEX_OriginCountry = @"^([a-zA-Z0-9\-]{0,10})$";
        /// <summary>
        /// Needs two or three alphanumerics, then one or two digits, then the literal MCL. "US1MCL"
        /// matches by backtracking to "US" + "1" + "MCL", and "USA12MCL" matches too, while plain
        /// "US" does not.
        /// </summary>
        private const string REGEX_ArrivalCountry = @"^([a-zA-Z0-9]{2,3}[0-9]{1,2}MCL)$";
        /// <summary>
        /// Requires exactly three ASCII letters or digits, such as "JFK". The value is not trimmed,
        /// so "JFK " fails.
        /// </summary>
        private const string REGEX_ArrivalAirport = @"^([a-zA-Z0-9]{3})$";
        /// <summary>
        /// Accepts either the single letter D or exactly three letters. "D" and "ABC" pass, while a
        /// two-letter value such as "AB" or any value containing a digit fails.
        /// </summary>
        private const string REGEX_CarrierCode = @"^(D|[a-zA-Z]{3})$";
        private const string REGEX_CarrierName = @"^(D|[a-zA-Z]{3})$";
        private const string REGEX_ReservationCompanyCode = @"^(D|[a-zA-Z]{3})$";
        /// <summary>
        /// Uses the same pattern as the carrier code, so a tail number must likewise be "D" or
        /// exactly three letters.
        /// </summary>
        private const string REGEX_TailNumber = @"^(D|[a-zA-Z]{3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _pnrID;

        private string _number;
        private byte _status;
        private string _reservationBookingCode;
        /// <summary>
        /// Because the field is a byte, its type alone limits party size to 0 through 255.
        /// </summary>
        private byte _numberInParty;
        /// <summary>
        /// Being a signed int, it can hold negative as well as positive day offsets. Nothing here
        /// derives it from the two DateTime fields.
        /// </summary>
        private int _daysOfDifference;
        private DateTime _departureDateTime;
        private string _departureAirportCode;
        private string _departureCountryCode;
        private DateTime _arrivalDateTime;
        private string _arrivalAirportCode;
        private string _arrivalCountryCode;
        private string _carrierCode;
        private string _carrierFlightNumber;

        private string _carrierReservationBookingCode;
        private string _reservationCompanyCode;
        private string _tailNumber;
        private string _operationalSuffix;

        private List<BookingReferenceID> _bookingRefIdList;
        private List<SSR> _ssrList;
        private List<OSI> _osiList;
        private List<CheckInDetail> _checkInDetailList;
        #endregion

        public Flight()
        {
            _number = string.Empty;
            _reservationBookingCode = string.Empty;
            _departureAirportCode = string.Empty;
            _departureCountryCode = string.Empty;
            _arrivalCountryCode = string.Empty;
            _arrivalAirportCode = string.Empty;
            _carrierCode = string.Empty;
            _carrierFlightNumber = string.Empty;
            _carrierReservationBookingCode = string.Empty;
            _reservationCompanyCode = string.Empty;
            _tailNumber = string.Empty;
            _operationalSuffix = string.Empty;

            // The lists start empty rather than null, so XmlSerializer writes empty wrapper
            // elements and callers can Add straight away.
            _bookingRefIdList = new List<BookingReferenceID>();
            _ssrList = new List<SSR>();
            _osiList = new List<OSI>();
            _checkInDetailList = new List<CheckInDetail>();
        }

        #region queryable properties
        /// <summary>
        /// Property Id maps to element "ID" and PnrId to "PnrID"; the attribute names, not the C#
        /// names, govern the XML.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlElement(ElementName = "PnrID")]
        public Guid PnrId
        {
            get { return _pnrID; }
            set { _pnrID = value; }
        }

        [XmlElement(ElementName = "Number")]
        public string Number
        {
            get { return _number; }
            // Trim runs on assignment, so " 123 " is stored as "123" and then passes the
            // two-to-three-character check. Assigning null throws NullReferenceException here.
            set { _number = value.Trim(); }
        }

        [XmlElement(ElementName = "Status")]
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [XmlElement(ElementName = "ReservationBookingCode")]
        public string ReservationBookingCode
        {
            get { return _reservationBookingCode; }
            set { _reservationBookingCode = value; }
        }

        [XmlElement(ElementName = "NumberInParty")]
        public byte NumberInParty
        {
            get { return _numberInParty; }
            set { _numberInParty = value; }
        }

        [XmlElement(ElementName = "DaysOfDifference")]
        public int DaysOfDifference
        {
            get { return _daysOfDifference; }
            set { _daysOfDifference = value; }
        }

        [XmlElement(ElementName = "DepartureDateTime")]
        public DateTime DepartureDateTime
        {
            get { return _departureDateTime; }
            set { _departureDateTime = value; }
        }

        [XmlElement(ElementName = "DepartureAirportCode")]
        public string DepartureAirportCode
        {
            get { return _departureAirportCode; }
            // Trimmed like Number, so a padded origin airport code is cleaned before validation,
            // whereas ArrivalAirportCode keeps its spaces.
            set { _departureAirportCode = value.Trim(); }
        }

        [XmlElement(ElementName = "DepartureCountryCode")]
        public string DepartureCountryCode
        {
            get { return _departureCountryCode; }
            set { _departureCountryCode = value; }
        }

        [XmlElement(ElementName = "ArrivalDateTime")]
        public DateTime ArrivalDateTime
        {
            get { return _arrivalDateTime; }
            set { _arrivalDateTime = value; }
        }

        [XmlElement(ElementName = "ArrivalCountryCode")]
        public string ArrivalCountryCode
        {
            get { return _arrivalCountryCode; }
            set { _arrivalCountryCode = value; }
        }

        [XmlElement(ElementName = "ArrivalAirportCode")]
        public string ArrivalAirportCode
        {
            get { return _arrivalAirportCode; }
            set { _arrivalAirportCode = value; }
        }

        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        [XmlElement(ElementName = "CarrierFlightNumber")]
        public string CarrierFlightNumber
        {
            get { return _carrierFlightNumber; }
            set { _carrierFlightNumber = value; }
        }

        [XmlElement(ElementName = "CarrierReservationBookingCode")]
        public string CarrierReservationBookingCode
        {
            get { return _carrierReservationBookingCode; }
            set { _carrierReservationBookingCode = value; }
        }

        [XmlElement(ElementName = "ReservationCompanyCode")]
        public string ReservationCompanyCode
        {
            get { return _reservationCompanyCode; }
            set { _reservationCompanyCode = value; }
        }

        [XmlElement(ElementName = "TailNumber")]
        public string TailNumber
        {
            get { return _tailNumber; }
            set { _tailNumber = value; }
        }

        [XmlElement(ElementName = "OperationalSuffix")]
        public string OperationalSuffix
        {
            get { return _operationalSuffix; }
            set { _operationalSuffix = value; }
        }

        /// <summary>
        /// XmlArray and XmlArrayItem give each child list a wrapper element named after the list
        /// plus one element per item, for example BookingReferenceIDList containing
        /// BookingReferenceID entries.
        /// </summary>
        [NotMapped]
        [XmlArray("BookingReferenceIDList")]
        [XmlArrayItem("BookingReferenceID")]
        public List<BookingReferenceID> BookingReferenceIDList
        {
            get { return _bookingRefIdList; }
            set { _bookingRefIdList = value; }
        }

        [NotMapped]
        [XmlArray("SsrList")]
        [XmlArrayItem("SSR")]
        public List<SSR> SsrList
        {
            get { return _ssrList; }
            set { _ssrList = value; }
        }


        [NotMapped]
        [XmlArray("OsiList")]
        [XmlArrayItem("OSI")]
        public List<OSI> OsiList
        {
            get { return _osiList; }
            set { _osiList = value; }

        }


        [NotMapped]
        [XmlArray("CheckInDetailList")]
        [XmlArrayItem("CheckInDetail")]
        public List<CheckInDetail> CheckInDetailList
        {
            get { return _checkInDetailList; }
            set { _checkInDetailList = value; }
        }
        #endregion

        public override bool IsValid()
        {
            bool isValid = true;
            // Clearing first means the list holds only this call's failures. A new Flight yields
            // six entries, because every pattern except the origin country rejects an empty
            // string.
            _validationErrors.Clear();

            // The checks read the fields directly, so validation sees the trimmed values the
            // setters stored. A null in any untrimmed string field makes Regex.IsMatch throw
            // instead of adding an error.
            if (!Regex.IsMatch(_number, REGEX_Number))
            {
                _validationErrors.Add("Invalid Flight Number format");
                isValid = false;
            }

            if (!Regex.IsMatch(_departureAirportCode, REGEX_OriginAirport))
            {
                _validationErrors.Add("Invalid Origin Airport Code format");
                isValid = false;
            }

            if (!Regex.IsMatch(_departureCountryCode, REGEX_OriginCountry))
            {
                _validationErrors.Add("Invalid Origin Country Code format");
                isValid = false;
            }

            if (!Regex.IsMatch(_arrivalCountryCode, REGEX_ArrivalCountry))
            {
                _validationErrors.Add("Invalid Arrival Country Code format");
                isValid = false;
            }

            if (!Regex.IsMatch(_arrivalAirportCode, REGEX_ArrivalAirport))
            {
                _validationErrors.Add("Invalid Arrival Airport Code format");
                isValid = false;
            }

            if (!Regex.IsMatch(_carrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid Carrier Code format");
                isValid = false;
            }

            if (!Regex.IsMatch(_tailNumber, REGEX_TailNumber))
            {
                _validationErrors.Add("Invalid Tail Number format");
                isValid = false;
            }

            return isValid;
        }
    }
}
