/*
 * Defines the object model that XmlSerializer maps to a passenger manifest document. A
 * PassengerManifest holds Flight elements wrapped in FlightInformation, each Flight holds Fare
 * elements wrapped in FareInformation, and each Fare holds Reservation elements wrapped in
 * ReservationInformation. Constructors set strings to empty and lists to new empty lists, so
 * freshly built or deserialized objects start without nulls, although the setters accept null.
 * Dates and times are stored as plain text with no parsing or format check.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    /// <summary>
    /// The root element's only content is the FlightInformation list.
    /// </summary>
    [XmlRoot("PassengerManifest", IsNullable = false)]
    public class PassengerManifest
    {
        #region Fields

        private List<Flight> _flights;

        #endregion

        #region Constructor

        public PassengerManifest()
        {
            // Creating the list here means a new manifest, or one read from XML without a
            // FlightInformation element, has an empty list rather than null, so callers can
            // iterate or Add without a null check.
            _flights = new List<Flight>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// XmlArray and XmlArrayItem produce
        /// &lt;FlightInformation&gt;&lt;Flight&gt;…&lt;/Flight&gt;&lt;/FlightInformation&gt;;
        /// without them the wrapper element would take the property name.
        /// </summary>
        [XmlArray("FlightInformation")]
        [XmlArrayItem("Flight")]
        public List<Flight> Flights
        {
            get { return _flights; }
            // The setter replaces the list outright, and assigning null brings back the null
            // checks that the constructor avoided.
            set { _flights = value; }
        }

        #endregion
    }

    /// <summary>
    /// Every field is a string, so flight numbers, codes, dates and times pass through exactly as
    /// they appear in the XML.
    /// </summary>
    public class Flight
    {
        #region Fields
        private string _carrierCode;
        private string _flightNo;
        private string _origin;
        private string _destination;
        private string _stdDate;
        private string _stdTime;
        private string _stdDateUTC;
        private string _stdTimeUTC;
        private string _staDate;
        private string _staTime;
        private string _staDateUTC;
        private string _staTimeUTC;
        private List<Fare> _fares;
        #endregion

        #region Constructor
        public Flight()
        {
            // Empty strings rather than null make XmlSerializer write an empty element such as
            // <CarrierCode /> for an unset value instead of leaving it out.
            _carrierCode = string.Empty;
            _flightNo = string.Empty;
            _origin = string.Empty;
            _destination = string.Empty;
            _stdDate = string.Empty;
            _stdTime = string.Empty;
            _stdDateUTC = string.Empty;
            _stdTimeUTC = string.Empty;
            _staDate = string.Empty;
            _staTime = string.Empty;
            _staDateUTC = string.Empty;
            _staTimeUTC = string.Empty;
            _fares = new List<Fare>();
        }
        #endregion

        #region Properties
        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        [XmlElement(ElementName = "FlightNo")]
        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        [XmlElement(ElementName = "Origin")]
        public string Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        [XmlElement(ElementName = "Destination")]
        public string Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        /// <summary>
        /// The date and time arrive as separate strings; nothing here combines them or checks their
        /// format.
        /// </summary>
        [XmlElement(ElementName = "StdDate")]
        public string StdDate
        {
            get { return _stdDate; }
            set { _stdDate = value; }
        }

        [XmlElement(ElementName = "StdTime")]
        public string StdTime
        {
            get { return _stdTime; }
            set { _stdTime = value; }
        }

        /// <summary>
        /// The UTC pair is stored apart from the local pair, and nothing keeps the two consistent.
        /// </summary>
        [XmlElement(ElementName = "StdDateUTC")]
        public string StdDateUTC
        {
            get { return _stdDateUTC; }
            set { _stdDateUTC = value; }
        }

        [XmlElement(ElementName = "StdTimeUTC")]
        public string StdTimeUTC
        {
            get { return _stdTimeUTC; }
            set { _stdTimeUTC = value; }
        }

        [XmlElement(ElementName = "StaDate")]
        public string StaDate
        {
            get { return _staDate; }
            set { _staDate = value; }
        }

        [XmlElement(ElementName = "StaTime")]
        public string StaTime
        {
            get { return _staTime; }
            set { _staTime = value; }
        }

        [XmlElement(ElementName = "StaDateUTC")]
        public string StaDateUTC
        {
            get { return _staDateUTC; }
            set { _staDateUTC = value; }
        }

        [XmlElement(ElementName = "StaTimeUTC")]
        public string StaTimeUTC
        {
            get { return _staTimeUTC; }
            set { _staTimeUTC = value; }
        }

        /// <summary>
        /// Wrapped as &lt;FareInformation&gt;&lt;Fare&gt;…&lt;/Fare&gt;&lt;/FareInformation&gt;
        /// inside each Flight element.
        /// </summary>
        [XmlArray("FareInformation")]
        [XmlArrayItem("Fare")]
        public List<Fare> Fares
        {
            get { return _fares; }
            set { _fares = value; }
        }
        #endregion
    }

    /// <summary>
    /// Each fare groups its reservations under the Class, Basis, Cabin and Currency values given
    /// for it.
    /// </summary>
    public class Fare
    {
        #region Fields

        private string _class;
        private string _basis;
        private string _cabin;
        private string _currency;
        private List<Reservation> _reservations;

        #endregion

        #region Constructor

        public Fare()
        {
            _class = string.Empty;
            _basis = string.Empty;
            _cabin = string.Empty;
            _currency = string.Empty;
            // Starts as an empty list, so a Fare with no ReservationInformation element still has
            // a usable list.
            _reservations = new List<Reservation>();
        }

        #endregion

        #region Properties
        [XmlElement(ElementName = "Class")]
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        [XmlElement(ElementName = "Basis")]
        public string Basis
        {
            get { return _basis; }
            set { _basis = value; }
        }

        [XmlElement(ElementName = "Cabin")]
        public string Cabin
        {
            get { return _cabin; }
            set { _cabin = value; }
        }

        [XmlElement(ElementName = "Currency")]
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// Wrapped as
        /// &lt;ReservationInformation&gt;&lt;Reservation&gt;…&lt;/Reservation&gt;&lt;/ReservationInformation&gt;
        /// inside each Fare element.
        /// </summary>
        [XmlArray("ReservationInformation")]
        [XmlArrayItem("Reservation")]
        public List<Reservation> Reservations
        {
            get { return _reservations; }
            set { _reservations = value; }
        }
        #endregion
    }
}
