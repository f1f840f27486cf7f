using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// This is the class for APIS Message Transaction.
    /// </summary>
    public class ApisMessageTransaction
    {
        #region Private Variables

        private Guid _id;
        private byte[] _mqMessageID;
        private byte[] _mqCorrelationID;
        private Carrier _carrier;
        private Flight _flight;
        private string _countryEntity;
        private string _documentCode;
        private string _messageTransactionID;
        private int _recordsNo;
        private DateTime? _requestTimestampUTC;
        private string _requestMessage;
        private DateTime? _responseTimestampUTC;
        private string _responseMessage;
        private string _ackresDocumentCode;
        private string _ackresResponseCode;
        private string _ackresErrorCodes;
        private bool _isProductionEnvironment;
        private bool _isExternal;
        #endregion

        #region Constructors

        public ApisMessageTransaction()
        {
            // Guid.Empty means no ID has been assigned yet.
            _id = Guid.Empty;
            // Both queue IDs start as null. The correlation getter relies on null to mean "not
            // set".
            _mqMessageID = null;
            _mqCorrelationID = null;
            _carrier = new Carrier();
            _flight = new Flight();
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
        /// Chains to the parameterless constructor, so every field not passed in keeps its default.
        /// Flight is always a new instance, and the response fields stay empty.
        /// </summary>
        public ApisMessageTransaction
        (
             byte[] messageID,
             byte[] correlationID,
             Carrier carrier,
             string countryEntity,
             string documentCode,
             DateTime? requestTimestampUTC,
             string requestMessage,
             bool isProductionEnvironment,
             bool isExternal
        ) : this()
        {
            _mqMessageID = messageID;
            _mqCorrelationID = correlationID;
            // The carrier is stored as passed in. Passing null replaces the default instance
            // created by this().
            _carrier = carrier;
            _countryEntity = countryEntity;
            _documentCode = documentCode;
            _requestTimestampUTC = requestTimestampUTC;
            _requestMessage = requestMessage;
            _isProductionEnvironment = isProductionEnvironment;
            _isExternal = isExternal;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Unique ID of MQ Message.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Specifies the message ID when sending and receiving a message.
        /// </summary>
        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        /// <summary>
        /// Used to correlate ApisMessageTransaction within different systems.
        /// </summary>
        public byte[] MqCorrelationID
        {
            // Falls back to the message ID when no correlation ID was set. The correlation is then
            // that message's own ID, and the result is null only when both are null.
            get
            {
                if (_mqCorrelationID == null)
                    return _mqMessageID;

                return _mqCorrelationID;
            }
            set { _mqCorrelationID = value; }
        }

        /// <summary>
        /// APIS participating carrier.
        /// </summary>
        public Carrier Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        /// <summary>
        /// Flight Information to be use as reference with APIS clients.
        /// </summary>
        public Flight Flight
        {
            get { return _flight; }
            set { _flight = value; }
        }

        /// <summary>
        /// To specify either CBSA or US-CBP transactions.
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        /// <summary>
        /// Document Code from Request Message. i.e. PAXLST.
        /// </summary>
        public string DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        /// <summary>
        /// GTA (Government Travel Document Number) from Request Message. i.e. UNB (Interchange Header Segment) (0020)
        /// </summary>
        public string MessageTransactionID
        {
            get { return _messageTransactionID; }
            set { _messageTransactionID = value; }
        }

        /// <summary>
        /// Number of records within Request Message. i.e. Number of PAX in PAXLST.
        /// </summary>
        public int RecordsNo
        {
            get { return _recordsNo; }
            set { _recordsNo = value; }
        }

        /// <summary>
        /// Timestamp when Request Message was sent in UTC.
        /// </summary>
        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        /// <summary>
        /// Request Message that was sent, whether generated (outbound) or received (inbound).
        /// </summary>
        public string RequestMessage
        {
            get { return _requestMessage; }
            set { _requestMessage = value; }
        }

        /// <summary>
        /// Timestamp when Response Message was received in UTC.
        /// </summary>
        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

        /// <summary>
        /// Response Message returned by APIS NCR Clients.
        /// </summary>
        public string ResponseMessage
        {
            get { return _responseMessage; }
            set { _responseMessage = value; }
        }

        /// <summary>
        /// Document Code from Client-generated Response Message.
        /// </summary>
        public string AckresDocumentCode
        {
            get { return _ackresDocumentCode; }
            set { _ackresDocumentCode = value; }
        }

        /// <summary>
        /// Response Code from Client-generated Response Message.
        /// </summary>
        public string AckresResponseCode
        {
            get { return _ackresResponseCode; }
            set { _ackresResponseCode = value; }
        }

        /// <summary>
        /// Error Codes from Client-generated Response Message.
        /// </summary>
        public string AckresErrorCodes
        {
            get { return _ackresErrorCodes; }
            set { _ackresErrorCodes = value; }
        }

        /// <summary>
        /// Identifies if ApisMessageTransaction Production Machine, otherwise, Test Machine.
        /// </summary>
        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { _isProductionEnvironment = value; }
        }

        /// <summary>
        /// Identifies if ApisMessageTransaction was invoked from External Sources.
        /// </summary>
        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }
        #endregion
    }
}
