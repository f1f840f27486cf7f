/*
 * Holds one security vetting exchange for a passenger: the raw queue message identifier, the
 * passenger as both an ID and an object, the vetting and travel document response codes,
 * instructions, an unsolicited-response flag, and request and response times. It stores values
 * only, starting from Guid.Empty, null or empty strings.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class PassengerSecurityTransaction
    {
        #region Private Member Variables

        private Guid _id = Guid.Empty;
        private byte[] _mqMessageID = null;
        /// <summary>
        /// PassengerID and Passenger are independent fields; assigning one leaves the other as it
        /// was, and adding this object to Passenger.SecurityTransactions sets neither.
        /// </summary>
        private Guid _passengerID = Guid.Empty;
        private Passenger _passenger = null;
        private string _countryEntity = string.Empty;
        private string _documentCode = string.Empty;
        private string _vettingResponseCode = string.Empty;
        /// <summary>
        /// GatePassSecurityTransaction has the same other fields, but this class also keeps a
        /// travel document response code.
        /// </summary>
        private string _travelDocResponseCode = string.Empty;
        private string _instructions = string.Empty;
        /// <summary>
        /// False by default; nothing in this class sets it, so the code that builds the transaction
        /// decides it.
        /// </summary>
        private bool _isUnsolicitedMessageResponse = false;
        private DateTime? _requestTimestampUTC = null;
        /// <summary>
        /// Null until assigned; the setters accept any DateTime kind, so only callers keep these
        /// times in UTC.
        /// </summary>
        private DateTime? _responseTimestampUTC = null;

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

        public Guid PassengerID
        {
            get { return _passengerID; }
            set { _passengerID = value; }
        }

        public Passenger Passenger
        {
            get { return _passenger; }
            set { _passenger = value; }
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

        public string TravelDocResponseCode
        {
            get { return _travelDocResponseCode; }
            set { _travelDocResponseCode = value; }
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
