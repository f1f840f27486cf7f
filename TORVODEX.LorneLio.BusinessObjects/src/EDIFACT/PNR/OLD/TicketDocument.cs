/*
 * Models one ticket or related document issued to a passenger. It holds identity and issue
 * details, reason codes, the total price with where and when it was applied, pricing flags, and
 * child lists of Tax and PaymentDetail records. XmlSerializer maps each scalar property to an
 * element of the same name, and writes each list as a wrapper element holding one item element per
 * entry. The constructor sets all strings to empty and both lists to new, empty lists. IsValid
 * checks only the document number against a pattern of two or three letters or digits, and records
 * a message in the inherited error list when that check fails.
 */
using TORVODEX.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class TicketDocument : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The number must be two or three ASCII letters or digits from start to end, so "AB1"
        /// matches and a longer number such as "1234" does not.
        /// </summary>
        private const string REGEX_Number = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _passengerID;
        private string _number;
        private byte _type;
        private bool _isPrimaryDocument;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue until assigned, and nothing here checks
        /// whether IssuedAt or DateTimeOfAppliedPrice has been set.
        /// </summary>
        private DateTime _issuedAt;
        private string _issuedBy;
        private bool _isDocumentExchanged;
        private string _reasonForIssuanceCode;
        private string _reasonForIssuanceSubCode;
        private string _reasonDescription;
        /// <summary>
        /// TotalAmount is stored as given; this class never calculates it from the Tax amounts in
        /// _taxList.
        /// </summary>
        private decimal _totalAmount;
        private string _currencyCode;
        private DateTime _dateTimeOfAppliedPrice;
        private string _countryCodeOfAppliedPrice;
        private string _locationCodeOfAppliedPrice;
        private string _netReportingCode;
        private bool _isPriceNotEndorsable;
        private bool _isPriceNotRefundable;
        private bool _isPenaltyRestictionApplied;
        /// <summary>
        /// Both lists begin empty and non-null, so callers can call Add without a null check unless
        /// a setter later assigns null.
        /// </summary>
        private List<Tax> _taxList = new List<Tax>();
        private List<PaymentDetail> _paymentDetailList = new List<PaymentDetail>();
        #endregion
        #region Constructors
        /// <summary>
        /// Strings start empty so IsValid never hands null to Regex.IsMatch. An empty number fails
        /// the pattern, so a new document is invalid until Number is set.
        /// </summary>
        public TicketDocument()
        {
            _number = string.Empty;
            _issuedBy = string.Empty;
            _reasonForIssuanceCode = string.Empty;
            _reasonForIssuanceSubCode = string.Empty;
            _reasonDescription = string.Empty;
            _currencyCode = string.Empty;
            _countryCodeOfAppliedPrice = string.Empty;
            _locationCodeOfAppliedPrice = string.Empty;
            _netReportingCode = string.Empty;
            _taxList = new List<Tax>();
            _paymentDetailList = new List<PaymentDetail>();
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears earlier messages first. Only the number is checked, so the taxes and payment
        /// details in the lists are not validated here.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_number, REGEX_Number))
            {
                _validationErrors.Add("Invalid Number format");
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
        [XmlElement(ElementName = "PassengerID")]
        public Guid PassengerID
        {
            get { return _passengerID; }
            set { _passengerID = value; }
        }
        [XmlElement(ElementName = "Number")]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// Type is a byte, so it holds a value from 0 through 255 and defaults to 0.
        /// </summary>
        [XmlElement(ElementName = "Type")]
        public byte Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// This is only a flag; nothing here ensures that a passenger has a single primary
        /// document.
        /// </summary>
        [XmlElement(ElementName = "IsPrimaryDocument")]
        public bool IsPrimaryDocument
        {
            get { return _isPrimaryDocument; }
            set { _isPrimaryDocument = value; }
        }
        [XmlElement(ElementName = "IssuedAt")]
        public DateTime IssuedAt
        {
            get { return _issuedAt; }
            set { _issuedAt = value; }
        }
        [XmlElement(ElementName = "IssuedBy")]
        public string IssuedBy
        {
            get { return _issuedBy; }
            set { _issuedBy = value; }
        }
        [XmlElement(ElementName = "IsDocumentExchanged")]
        public bool IsDocumentExchanged
        {
            get { return _isDocumentExchanged; }
            set { _isDocumentExchanged = value; }
        }
        [XmlElement(ElementName = "ReasonForIssuanceCode")]
        public string ReasonForIssuanceCode
        {
            get { return _reasonForIssuanceCode; }
            set { _reasonForIssuanceCode = value; }
        }
        [XmlElement(ElementName = "ReasonForIssuanceSubCode")]
        public string ReasonForIssuanceSubCode
        {
            get { return _reasonForIssuanceSubCode; }
            set { _reasonForIssuanceSubCode = value; }
        }
        [XmlElement(ElementName = "ReasonDescription")]
        public string ReasonDescription
        {
            get { return _reasonDescription; }
            set { _reasonDescription = value; }
        }
        [XmlElement(ElementName = "TotalAmount")]
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }
        [XmlElement(ElementName = "CurrencyCode")]
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }
        [XmlElement(ElementName = "DateTimeOfAppliedPrice")]
        public DateTime DateTimeOfAppliedPrice
        {
            get { return _dateTimeOfAppliedPrice; }
            set { _dateTimeOfAppliedPrice = value; }
        }
        [XmlElement(ElementName = "CountryCodeOfAppliedPrice")]
        public string CountryCodeOfAppliedPrice
        {
            get { return _countryCodeOfAppliedPrice; }
            set { _countryCodeOfAppliedPrice = value; }
        }
        [XmlElement(ElementName = "LocationCodeOfAppliedPrice")]
        public string LocationCodeOfAppliedPrice
        {
            get { return _locationCodeOfAppliedPrice; }
            set { _locationCodeOfAppliedPrice = value; }
        }
        [XmlElement(ElementName = "NetReportingCode")]
        public string NetReportingCode
        {
            get { return _netReportingCode; }
            set { _netReportingCode = value; }
        }
        /// <summary>
        /// The three pricing flags default to false and are independent, so setting one does not
        /// affect the others.
        /// </summary>
        [XmlElement(ElementName = "IsPriceNotEndorsable")]
        public bool IsPriceNotEndorsable
        {
            get { return _isPriceNotEndorsable; }
            set { _isPriceNotEndorsable = value; }
        }
        [XmlElement(ElementName = "IsPriceNotRefundable")]
        public bool IsPriceNotRefundable
        {
            get { return _isPriceNotRefundable; }
            set { _isPriceNotRefundable = value; }
        }
        [XmlElement(ElementName = "IsPenaltyRestictionApplied")]
        public bool IsPenaltyRestictionApplied
        {
            get { return _isPenaltyRestictionApplied; }
            set { _isPenaltyRestictionApplied = value; }
        }
        /// <summary>
        /// Serialized as a TaxList element holding one Tax element per entry. The setter replaces
        /// the whole list, so any earlier reference to the old list no longer reflects this
        /// document.
        /// </summary>
        [NotMapped]
        [XmlArray("TaxList")]
        [XmlArrayItem("Tax")]
        public List<Tax> TaxList
        {
            get { return _taxList; }
            set { _taxList = value; }
        }
        /// <summary>
        /// Uses the same wrapper layout: a PaymentDetailList element containing one PaymentDetail
        /// element per entry.
        /// </summary>
        [NotMapped]
        [XmlArray("PaymentDetailList")]
        [XmlArrayItem("PaymentDetail")]
        public List<PaymentDetail> PaymentDetailList
        {
            get { return _paymentDetailList; }
            set { _paymentDetailList = value; }
        }
        #endregion
    }
}
