using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Timatic Log object
    /// </summary>
    public class TimaticLog
    {
        #region Private Fields
        private Guid _id;
        private Guid _paxID;
        private string _requestID;
        private string _requestXml;
        private string _responseXml;
        private string _username;
        /// <summary>
        /// Neither constructor sets this, so it stays null until something assigns Timestamp.
        /// </summary>
        private DateTime? _timestamp;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for TimaticLog class
        /// </summary>
        public TimaticLog()
        {
            // Guid.Empty is the unassigned value for both IDs.
            _id = Guid.Empty;
            _paxID = Guid.Empty;
            _requestID = string.Empty;
            _requestXml = string.Empty;
            _responseXml = string.Empty;
            // The strings start empty rather than null, so a default-built log can be read without
            // null checks.
            _username = string.Empty;
        }

        /// <summary>
        /// Overloaded constructor for TimaticLog class
        /// </summary>
        /// <param name="paxID">paxID of type Guid</param>
        /// <param name="requestID">requestID of type string</param>
        /// <param name="requestXml">requestXml of type string</param>
        /// <param name="responseXml">responseXml of type string</param>
        /// <param name="username">username of type string</param>
        public TimaticLog(Guid paxID, string requestID, string requestXml, string responseXml, string username)
        {
            // The ID is not a parameter and stays Guid.Empty until it is set through the ID
            // property.
            _id = Guid.Empty;
            _paxID = paxID;
            _requestID = requestID;
            _requestXml = requestXml;
            _responseXml = responseXml;
            // Arguments are stored as given, with no null check or trimming, so null strings can
            // enter through this constructor.
            _username = username;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets PaxID
        /// </summary>
        public Guid PaxID
        {
            get
            {
                return _paxID;
            }
            set
            {
                _paxID = value;
            }
        }

        /// <summary>
        /// Gets or sets RequestID
        /// </summary>
        public string RequestID
        {
            get
            {
                return _requestID;
            }
            set
            {
                _requestID = value;
            }
        }

        /// <summary>
        /// Gets or sets RequestXml
        /// </summary>
        public string RequestXml
        {
            get
            {
                return _requestXml;
            }
            set
            {
                _requestXml = value;
            }
        }

        /// <summary>
        /// Gets or sets ResponseXml
        /// </summary>
        public string ResponseXml
        {
            get
            {
                return _responseXml;
            }
            set
            {
                _responseXml = value;
            }
        }

        /// <summary>
        /// Gets or sets Username
        /// </summary>
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }

        /// <summary>
        /// Gets or sets Timestamp
        /// </summary>
        public DateTime? Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }
        #endregion
    }
}
