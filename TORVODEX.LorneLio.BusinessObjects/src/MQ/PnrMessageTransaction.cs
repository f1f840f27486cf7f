/*
 * Records one PNR message exchange over a message queue: the request text with its timestamp, the
 * response text with its timestamp, acknowledgement codes, and the queue message and correlation
 * identifiers. The full constructor fills the request side after chaining to the default one,
 * which resets every field and creates a Carrier. Response and acknowledgement fields are then set
 * through properties. The only derived value is MqCorrelationID, which falls back to the message
 * identifier.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class PnrMessageTransaction
    {
        #region Private Member Variables

        private Guid _id = Guid.Empty;
        private byte[] _mqMessageID = null;
        private byte[] _mqCorrelationID = null;
        /// <summary>
        /// The field starts null, but both constructors replace it: the default one with a new
        /// Carrier, the full one with whatever is passed, null included.
        /// </summary>
        private Carrier _carrier = null;
        private string _flightItinerary = string.Empty;
        private string _countryEntity = string.Empty;
        private string _documentCode = string.Empty;
        private string _messageTransactionID = string.Empty;
        /// <summary>
        /// RecordsNo is not a constructor parameter and stays 0 until set.
        /// </summary>
        private int _recordsNo = 0;
        private DateTime? _requestTimestampUTC = null;
        private string _requestMessage = string.Empty;
        private DateTime? _responseTimestampUTC = null;
        private string _responseMessage = string.Empty;
        private string _ackresDocumentCode = string.Empty;
        private string _ackresResponseCode = string.Empty;
        private string _ackresErrorCodes = string.Empty;
        private bool _isProductionEnvironment = false;
        private bool _isExternal = false;

        #endregion Private Member Variables

        #region Public Properties

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        public byte[] MqCorrelationID
        {
            // A null correlation ID falls back to the message ID and returns that same array
            // reference; built with messageID {1,2} and correlationID null, this returns {1,2},
            // and it returns null only when both are null.
            get { return (_mqCorrelationID == null) ? _mqMessageID : _mqCorrelationID; }
            // The value is stored as given, so assigning null brings back the fallback instead of
            // making the getter return null.
            set { _mqCorrelationID = value; }
        }

        public Carrier Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        public string FlightItinerary
        {
            get { return _flightItinerary; }
            set { _flightItinerary = value; }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public string DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        public string MessageTransactionID
        {
            get { return _messageTransactionID; }
            set { _messageTransactionID = value; }
        }

        public int RecordsNo
        {
            get { return _recordsNo; }
            set { _recordsNo = value; }
        }

        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        public string RequestMessage
        {
            get { return _requestMessage; }
            set { _requestMessage = value; }
        }

        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

        public string ResponseMessage
        {
            get { return _responseMessage; }
            set { _responseMessage = value; }
        }

        public string AckresDocumentCode
        {
            get { return _ackresDocumentCode; }
            set { _ackresDocumentCode = value; }
        }

        public string AckresResponseCode
        {
            get { return _ackresResponseCode; }
            set { _ackresResponseCode = value; }
        }

        public string AckresErrorCodes
        {
            get { return _ackresErrorCodes; }
            set { _ackresErrorCodes = value; }
        }

        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { _isProductionEnvironment = value; }
        }

        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Resets every field to its empty value, matching the field initializers except for the
        /// carrier, which becomes a new Carrier instead of null.
        /// </summary>
        public PnrMessageTransaction()
        {
            _id = Guid.Empty;
            _mqMessageID = null;
            _mqCorrelationID = null;
            _carrier = new Carrier();
            _flightItinerary = string.Empty;
            _countryEntity = string.Empty;
            _documentCode = string.Empty;
            _messageTransactionID = string.Empty;
            _recordsNo = 0;
            _requestTimestampUTC = null;
            _requestMessage = string.Empty;
            _responseTimestampUTC = null;
            _responseMessage = string.Empty;
            _ackresDocumentCode = string.Empty;
            _ackresResponseCode = string.Empty;
            _ackresErrorCodes = string.Empty;
            _isProductionEnvironment = false;
            _isExternal = false;
        }

        /// <summary>
        /// Chaining to this() runs the reset first, so ID, MessageTransactionID, RecordsNo, both
        /// response fields and the three acknowledgement fields keep their defaults while the ten
        /// arguments overwrite the rest.
        /// </summary>
        public PnrMessageTransaction(byte[] messageID, byte[] correlationID, Carrier carrier, string flightItinerary, string countryEntity,
                                     string documentCode, DateTime? requestTimestampUTC, string requestMessage, bool isProductionEnvironment, 
                                     bool isExternal) : this()
        {
            _mqMessageID = messageID;
            _mqCorrelationID = correlationID;
            // The passed carrier replaces the one made by this(), so a null argument leaves
            // Carrier null.
            _carrier = carrier;
            _flightItinerary = flightItinerary;
            _countryEntity = countryEntity;
            _documentCode = documentCode;
            _requestTimestampUTC = requestTimestampUTC;
            _requestMessage = requestMessage;
            _isProductionEnvironment = isProductionEnvironment;
            _isExternal = isExternal;
        }

        #endregion Constructors
    }
}
