/*
 * Holds one special service request line tied to a PNR, a flight and a passenger, with optional
 * DocA, DocO and DocS child objects. XmlSerializer maps each property to an element of the same
 * name. The constructor sets the string fields to empty and leaves the three child objects null.
 * IsValid tests only the board point against a pattern of two or three letters or digits, and
 * records a message in the inherited error list on failure. CarrierCode is the only property that
 * changes its input, by trimming surrounding whitespace.
 */
using TORVODEX.Shared.Attributes;
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class SSR : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The whole value must be two or three ASCII letters or digits; for example, "LHR" passes
        /// while "" and "LHR1" fail.
        /// </summary>
        private const string REGEX_BoardPoint = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _pnrID;
        private Guid _flightID;
        private Guid _passengerID;
        private byte _code;
        private byte _status;
        private byte _quantity;
        private string _boardPoint;
        private string _offPoint;
        private string _passengerInfo;
        private string _carrierCode;
        private string _classOfService;
        private string _text;
        /// <summary>
        /// The three document children stay null unless assigned, so callers must check for null
        /// before reading their members.
        /// </summary>
        private DocA _docA;
        private DocO _docO;
        private DocS _docS;
        #endregion
        #region Constructors
        /// <summary>
        /// Empty strings keep IsValid from handing null to Regex.IsMatch. An empty board point
        /// still fails the pattern, so a new SSR is invalid until BoardPoint is set.
        /// </summary>
        public SSR()
        {
            _boardPoint = string.Empty;
            _offPoint = string.Empty;
            _carrierCode = string.Empty;
            _passengerInfo = string.Empty;
            _classOfService = string.Empty;
            _text = String.Empty;
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears the inherited error list before checking, so repeated calls don't pile up
        /// messages. The result is false only when the board point fails the pattern.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_boardPoint, REGEX_BoardPoint))
            {
                _validationErrors.Add("Invalid BoardPoint format");
                valid = false;
            }
            return valid;
        }
        #endregion
        #region Public Properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [XmlElement(ElementName = "PnrID")]
        public Guid PnrID
        {
            get { return _pnrID; }
            set { _pnrID = value; }
        }
        [XmlElement(ElementName = "FlightID")]
        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }
        [XmlElement(ElementName = "PassengerID")]
        public Guid PassengerID
        {
            get { return _passengerID; }
            set { _passengerID = value; }
        }
        /// <summary>
        /// Code, Status and Quantity are bytes, so their values are limited to 0 through 255 and
        /// default to 0.
        /// </summary>
        [XmlElement(ElementName = "Code")]
        public byte Code
        {
            get { return _code; }
            set { _code = value; }
        }
        [XmlElement(ElementName = "Status")]
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }
        [XmlElement(ElementName = "Quantity")]
        public byte Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        [XmlElement(ElementName = "BoardPoint")]
        public string BoardPoint
        {
            get { return _boardPoint; }
            set { _boardPoint = value; }
        }
        [XmlElement(ElementName = "OffPoint")]
        public string OffPoint
        {
            get { return _offPoint; }
            set { _offPoint = value; }
        }
        [NotMapped]
        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            // Trim removes leading and trailing whitespace, turning "  BA " into "BA". Assigning
            // null throws NullReferenceException because Trim is called on the value.
            set { _carrierCode = value.Trim(); }
        }
        [NotMapped]
        [XmlElement(ElementName = "PassengerInfo")]
        public string PassengerInfo
        {
            get { return _passengerInfo; }
            set { _passengerInfo = value; }
        }
        [XmlElement(ElementName = "ClassOfService")]
        public string ClassOfService
        {
            get { return _classOfService; }
            set { _classOfService = value; }
        }
        [XmlElement(ElementName = "Text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        [NotMapped]
        [XmlElement(ElementName = "DocA")]
        public DocA DocA
        {
            get { return _docA; }
            set { _docA = value; }
        }
        [NotMapped]
        [XmlElement(ElementName = "DocO")]
        public DocO DocO
        {
            get { return _docO; }
            set { _docO = value; }
        }
        [NotMapped]
        [XmlElement(ElementName = "DocS")]
        public DocS DocS
        {
            get { return _docS; }
            set { _docS = value; }
        }
        #endregion
    }
}
