/*
 * Holds one tax line belonging to a ticket document: an amount, a tax type code, a qualifier byte,
 * and currency and country codes, each mapped to an XML element of the same name. IsValid checks
 * only the type code against a pattern of two or three letters or digits, and adds a message to
 * the inherited error list on failure. The amount and the other codes are stored without checks.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class Tax : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The whole type must be two or three ASCII letters or digits; for example, "XT" passes
        /// and "X" fails.
        /// </summary>
        private const string REGEX_Type = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _ticketDocumentID;
        private decimal _amount;
        private string _type;
        private byte _qualifier;
        private string _currencyCode;
        private string _countryCode;
        #endregion
        #region Constructors
        /// <summary>
        /// Empty strings, rather than null, keep Regex.IsMatch from throwing inside IsValid. An
        /// empty type still fails the check.
        /// </summary>
        public Tax()
        {
            _type = string.Empty;
            _currencyCode = string.Empty;
            _countryCode = string.Empty;
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears earlier messages before checking, so results don't accumulate across calls.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_type, REGEX_Type))
            {
                _validationErrors.Add("Invalid Type format");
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
        [XmlElement(ElementName = "TicketDocumentID")]
        public Guid TicketDocumentID
        {
            get { return _ticketDocumentID; }
            set { _ticketDocumentID = value; }
        }
        /// <summary>
        /// Amount is a decimal, so fractional sums keep their exact base-10 digits.
        /// </summary>
        [XmlElement(ElementName = "Amount")]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        [XmlElement(ElementName = "Type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [XmlElement(ElementName = "Qualifier")]
        public byte Qualifier
        {
            get { return _qualifier; }
            set { _qualifier = value; }
        }
        [XmlElement(ElementName = "CurrencyCode")]
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }
        [XmlElement(ElementName = "CountryCode")]
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        #endregion
    }
}
