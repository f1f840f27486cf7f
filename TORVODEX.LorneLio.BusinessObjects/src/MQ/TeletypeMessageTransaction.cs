/*
 * Records one teletype message exchange: the queue message identifier, database name, carrier
 * code, message type, sender, recipients, a government flag, the request text with its timestamp,
 * and the response text with its timestamp. The full constructor fills the request side after
 * chaining to the default one, which resets every field. CharacterCount is the one derived value,
 * read from the request text.
 */
using System;

using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class TeletypeMessageTransaction
    {
        #region Private Member Variables

        private Guid _id = Guid.Empty;
        private byte[] _mqMessageID = null;
        private string _databaseName = string.Empty;
        private string _carrierCode = string.Empty;
        /// <summary>
        /// MessageType is not a constructor parameter, so it stays empty until set through the
        /// property.
        /// </summary>
        private string _messageType = string.Empty;
        private string _sender = string.Empty;
        /// <summary>
        /// Recipients is one string, not a list; this class neither splits nor checks it.
        /// </summary>
        private string _recipients = string.Empty;
        private bool _isGovernmentMessage = false;
        private DateTime? _requestTimestampUTC = null;
        private string _requestMessage = string.Empty;
        /// <summary>
        /// Neither constructor sets the response timestamp or text; they stay null and empty until
        /// assigned.
        /// </summary>
        private DateTime? _responseTimestampUTC = null;
        private string _responseMessage = string.Empty;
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

        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public string Recipients
        {
            get { return _recipients; }
            set { _recipients = value; }
        }

        public bool IsGovernmentMessage
        {
            get { return _isGovernmentMessage; }
            set { _isGovernmentMessage = value; }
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

        /// <summary>
        /// Counts the UTF-16 code units of RequestMessage each time it is read, so "ABC" gives 3.
        /// The value is not stored and follows any later change to the request text.
        /// </summary>
        public int CharacterCount
        {
            get { return _requestMessage.Length; }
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

        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Sets each field back to the value of its initializer, so a new object starts with
        /// Guid.Empty, null and empty strings and a CharacterCount of 0.
        /// </summary>
        public TeletypeMessageTransaction()
        {
            _id = Guid.Empty;
            _mqMessageID = null;
            _databaseName = string.Empty;
            _carrierCode = string.Empty;
            _messageType = string.Empty;
            _sender = string.Empty;
            _recipients = string.Empty;
            _isGovernmentMessage = false;
            _requestTimestampUTC = null;
            _requestMessage = string.Empty;
            _responseTimestampUTC = null;
            _responseMessage = string.Empty;
            _isExternal = false;
        }

        /// <summary>
        /// Chaining to this() runs the reset first; the nine arguments then overwrite their fields,
        /// while ID, MessageType and both response fields keep their defaults.
        /// </summary>
        public TeletypeMessageTransaction(byte[] messageID, string databaseName, string carrierCode, string sender, string recipients, bool isGovernmentMessage, 
                                           DateTime? requestTimestampUTC, string requestMessage, bool isExternal) : this()
        {
            _mqMessageID = messageID;
            _databaseName = databaseName;
            _carrierCode = carrierCode;
            _sender = sender;
            _recipients = recipients;
            _isGovernmentMessage = isGovernmentMessage;
            _requestTimestampUTC = requestTimestampUTC;
            _requestMessage = requestMessage;
            _isExternal = isExternal;
        }

        #endregion Constructors
    }
}
