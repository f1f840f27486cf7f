/*
 * Holds one security vetting exchange for a gate pass: the queue message identifier as raw bytes,
 * the gate pass it concerns, the response codes and instructions, an unsolicited-response flag,
 * and request and response times. It only stores values; fields start as Guid.Empty, null or empty
 * strings, and nothing here checks or fills them.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class GatePassSecurityTransaction
    {
        #region Private Member Variables

        private Guid _id = Guid.Empty;
        private byte[] _mqMessageID = null;
        /// <summary>
        /// GatePassID and the GatePass reference are stored separately, and setting one never
        /// updates the other, so callers must keep them in agreement.
        /// </summary>
        private Guid _gatePassID = Guid.Empty;
        private GatePass _gatePass = null;
        private string _countryEntity = string.Empty;
        private string _documentCode = string.Empty;
        private string _vettingResponseCode = string.Empty;
        private string _instructions = string.Empty;
        private bool _isUnsolicitedMessageResponse = false;
        /// <summary>
        /// Both timestamps are nullable and stay null until a caller assigns them; the setters
        /// accept any DateTime kind, so only callers keep them in UTC.
        /// </summary>
        private DateTime? _requestTimestampUTC = null;
        private DateTime? _responseTimestampUTC = null;

        #endregion Private Member Variables

        #region Public Properties

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The getter and setter pass the array reference itself, so a change to its bytes is seen
        /// by every holder of that array.
        /// </summary>
        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        public Guid GatePassID
        {
            get { return _gatePassID; }
            set { _gatePassID = value; }
        }

        public GatePass GatePass
        {
            get { return _gatePass; }
            set { _gatePass = value; }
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

        public string VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { _vettingResponseCode = value; }
        }

        public string Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }

        public bool IsUnsolicitedMessageResponse
        {
            get { return _isUnsolicitedMessageResponse; }
            set { _isUnsolicitedMessageResponse = value; }
        }

        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

        #endregion Public Properties
    }
}
