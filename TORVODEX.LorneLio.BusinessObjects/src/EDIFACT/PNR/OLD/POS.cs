/*
 * Holds one point-of-sale record for a PNR as a set of codes and identifiers that XmlSerializer
 * reads and writes, with each property mapped to an element of the same name. The constructor
 * starts every string field at empty. IsValid checks only the agent code against a pattern of two
 * or three letters or digits, and records a message in the inherited error list when that check
 * fails. All other fields are stored exactly as given, with no checks.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class POS : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The pattern is anchored at both ends, so the whole value must be two or three ASCII
        /// letters or digits: "AB" and "A1C" pass, while "A", "ABCD" and "A-B" fail.
        /// </summary>
        private const string REGEX_AgentCode = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _pnrID;
        private string _agencyCode;
        private string _agentCode;
        private string _airportCode;
        private string _carrierCode;
        private string _countryCode;
        private string _currencyCode;
        private string _firstDepartPoint;
        private byte _requestorType;
        private string _requestorID;
        private string _requestorCompanyCode;
        #endregion
        #region Constructors
        /// <summary>
        /// Strings start empty rather than null so that IsValid can pass _agentCode to
        /// Regex.IsMatch, which throws on null. An empty agent code still fails the pattern, so a
        /// new POS is invalid until AgentCode is set.
        /// </summary>
        public POS()
        {
            _agencyCode = string.Empty;
            _agentCode = string.Empty;
            _airportCode = String.Empty;
            _carrierCode = string.Empty;
            _countryCode = String.Empty;
            _currencyCode = String.Empty;
            _firstDepartPoint = String.Empty;
            _requestorID = string.Empty;
            _requestorCompanyCode = string.Empty;
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears earlier messages first, so the list reflects only this call. Returns true only
        /// when the agent code matches the pattern.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_agentCode, REGEX_AgentCode))
            {
                _validationErrors.Add("Invalid Airline Code format");
                valid = false;
            }
            return valid;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Stays Guid.Empty until assigned, because nothing in this class generates an ID.
        /// </summary>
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
        [XmlElement(ElementName = "AgencyCode")]
        public string AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }
        /// <summary>
        /// Assigning null here makes the next IsValid call throw, because Regex.IsMatch rejects a
        /// null input.
        /// </summary>
        [XmlElement(ElementName = "AgentCode")]
        public string AgentCode
        {
            get { return _agentCode; }
            set { _agentCode = value; }
        }
        [XmlElement(ElementName = "AirportCode")]
        public string AirportCode
        {
            get { return _airportCode; }
            set { _airportCode = value; }
        }
        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }
        [XmlElement(ElementName = "CountryCode")]
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        [XmlElement(ElementName = "CurrencyCode")]
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }
        [XmlElement(ElementName = "FirstDepartPoint")]
        public string FirstDepartPoint
        {
            get { return _firstDepartPoint; }
            set { _firstDepartPoint = value; }
        }
        [XmlElement(ElementName = "RequestorType")]
        public byte RequestorType
        {
            get { return _requestorType; }
            set { _requestorType = value; }
        }
        [XmlElement(ElementName = "RequestorID")]
        public string RequestorID
        {
            get { return _requestorID; }
            set { _requestorID = value; }
        }
        [XmlElement(ElementName = "RequestorCompanyCode")]
        public string RequestorCompanyCode
        {
            get { return _requestorCompanyCode; }
            set { _requestorCompanyCode = value; }
        }
        #endregion
    }
}
