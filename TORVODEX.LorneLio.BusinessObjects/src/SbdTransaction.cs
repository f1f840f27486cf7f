/*
 * Records one request and response exchange with a self-bag-drop service. It holds the action, the
 * device and session, when each side happened, the text of each side and the resulting error code.
 * The full constructor fills all of this at once and derives TransactionStatus from the error
 * code. Every setter passes its value and property name to BaseObject's ChangeProperty. Read-only
 * members report whether the error code rules out the session token and give a short identifying
 * text.
 */
using System;

using TORVODEX.Shared.BOs;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// SBD Transaction (i.e. Self-Bag-Drop Service Transaction Details)
    /// </summary>
    [Serializable]
    public class SbdTransaction : BaseObject
    {
        #region Private fields
        /// <summary>
        /// _id stays Guid.Empty after either constructor and changes only through the ID setter.
        /// </summary>
        private Guid _id;
        private BagDropServiceActionType _actionType;
        private Guid _sbdID;
        private Guid _sessionToken;
        private DateTime? _requestTimestampUTC;
        private string _requestDetails;
        private DateTime? _responseTimestampUTC;
        private string _responseDetails;
        private bool _transactionStatus;
        private int _errorCode;
        #endregion

        #region Constructors
        public SbdTransaction()
        {
            _id = Guid.Empty;
            _actionType = BagDropServiceActionType.NotSet;
            _sbdID = Guid.Empty;
            _sessionToken = Guid.Empty;
            _requestTimestampUTC = null;
            _requestDetails = string.Empty;
            _responseTimestampUTC = null;
            _responseDetails = string.Empty;
            _transactionStatus = false;
            _errorCode = 0;
        }
        /// <summary>
        /// This calls this() first so every field gets its default before the arguments overwrite
        /// it; ID is not a parameter. The timestamp parameters are not nullable, so a transaction
        /// built this way always has both times set.
        /// </summary>
        public SbdTransaction(BagDropServiceActionType actionType, Guid sbdID, Guid sessionToken, DateTime requestTimestampUTC, DateTime responseTimestampUTC, string requestDetails = "",
            string responseDetails = "", int errorCode = 0) : this()
        {
            _actionType = actionType;
            _sbdID = sbdID;
            _sessionToken = sessionToken;
            _requestTimestampUTC = requestTimestampUTC;
            _requestDetails = requestDetails;
            _responseTimestampUTC = responseTimestampUTC;
            _responseDetails = responseDetails;
            // Status is true only for error code 0; for example, errorCode 2003 stores false.
            // Later changes through the ErrorCode or TransactionStatus setters do not update each
            // other.
            _transactionStatus = (errorCode == 0);
            _errorCode = errorCode;
        }
        #endregion


        #region Properties
        /// <summary>
        /// ID
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            // Each setter passes its own property name as a string literal, which a rename of the
            // property does not change.
            set { ChangeProperty<Guid>("ID", ref _id, value); }
        }

        /// <summary>
        /// Action type
        /// </summary>
        public BagDropServiceActionType ActionType
        {
            get { return _actionType; }
            set { ChangeProperty<BagDropServiceActionType>("ActionType", ref _actionType, value); }
        }

        /// <summary>
        /// To hold SBD ID value
        /// </summary>
        public Guid SbdID
        {
            get { return _sbdID; }
            set { ChangeProperty<Guid>("SbdID", ref _sbdID, value); }
        }

        /// <summary>
        /// Session Token
        /// </summary>
        public Guid SessionToken
        {
            get { return _sessionToken; }
            set { ChangeProperty<Guid>("SessionToken", ref _sessionToken, value); }
        }

        /// <summary>
        /// Request timestamp in UTC
        /// </summary>
        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { ChangeProperty<DateTime?>("RequestTimestampUTC", ref _requestTimestampUTC, value); }
        }

        /// <summary>
        /// Request details
        /// </summary>
        public string RequestDetails
        {
            get { return _requestDetails; }
            set { ChangeProperty<string>("RequestDetails", ref _requestDetails, value); }
        }

        /// <summary>
        /// Response timestamp in UTC
        /// </summary>
        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { ChangeProperty<DateTime?>("ResponseTimestampUTC", ref _responseTimestampUTC, value); }
        }

        /// <summary>
        /// Response details
        /// </summary>
        public string ResponseDetails
        {
            get { return _responseDetails; }
            set { ChangeProperty<string>("ResponseDetails", ref _responseDetails, value); }
        }

        /// <summary>
        /// Transaction status whether it was successful or with error
        /// </summary>
        public bool TransactionStatus
        {
            get { return _transactionStatus; }
            set { ChangeProperty<bool>("TransactionStatus", ref _transactionStatus, value); }
        }

        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
            set { ChangeProperty<int>("ErrorCode", ref _errorCode, value); }
        }
        #endregion

        #region Read-only Properties
        /// <summary>
        /// Flag to indicate session token is valid
        /// </summary>
        public bool IsValidSessionToken
        {
            // Only error codes 2003 and 2004 make this false. Every other code counts as a valid
            // token, including 0 and any other failing code.
            get { return ((_errorCode != 2003)
                          && (_errorCode != 2004)); }
        }
        #endregion


        #region Overridden Methods
        public override string ToString()
        {
            // An empty SbdID prints as "<null>", while the ID prints even when empty, and
            // ActionType prints as the enum's text.
            return string.Format("ID: {0}, SBD ID: {1}, Action Type: {2}", ID.ToString(), (SbdID != Guid.Empty ? SbdID.ToString() : "<null>"), ActionType);
        }
        #endregion
    }
}
