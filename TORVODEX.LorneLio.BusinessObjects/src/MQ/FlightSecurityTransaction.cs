using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// FlightSecurityTransaction represents an security transaction between an airline and airport for a flight
    /// </summary>
    public class FlightSecurityTransaction
    {
        // Members
        private Guid _id;
        private byte[] _mqMessageID;
        private Guid _flightID;
        private Flight _flight;
        private string _countryEntity;
        private string _documentCode;
        /// <summary>
        /// Flight transactions store an acknowledgement code instead of the vetting and
        /// travel-document codes held by the crew and employee transactions.
        /// </summary>
        private string _acknowledgementResponseCode;
        private string _instructions;
        private DateTime? _requestTimestampUTC;
        private DateTime? _responseTimestampUTC;

        /// <summary>
        /// FlightSecurityTransaction
        /// </summary>
        public FlightSecurityTransaction()
        {
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            // Optional navigation reference; FlightID may be set while Flight stays null.
            _flight = null;
            _countryEntity = String.Empty;
            _documentCode = String.Empty;
            _acknowledgementResponseCode = String.Empty;
            _instructions = String.Empty;
            // Null until an MQ message is associated with this transaction.
            _mqMessageID = null;
            _requestTimestampUTC = null;
            _responseTimestampUTC = null;
        }

        /// <summary>
        /// System generated unique identifier of the FlightSecurityTransaction
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Unique identifier for the MQ message that the FlightSecurityTransaction is associated with
        /// </summary>
        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        /// <summary>
        /// Unique identifier for the Flight that the SecurityTransaction is associated with
        /// </summary>
        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        /// <summary>
        /// The Flight that the SecurityTransaction is associated with
        /// </summary>
        public Flight Flight
        {
            get { return _flight; }
            set { _flight = value; }
        }
        
        /// <summary>
        /// Country Entity of the Security Authority that the FlightSecurityTransaction is associated with
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        /// <summary>
        /// EDI Document code corresponding to the EDI message type that the FlightSecurityTransaction is associated with
        /// </summary>
        public string DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        /// <summary>
        /// Acknowledgement response code
        /// </summary>
        public string AcknowledgementResponseCode
        {
            get { return _acknowledgementResponseCode; }
            set { _acknowledgementResponseCode = value; }
        }

        /// <summary>
        /// Acknowledgement instructions 
        /// </summary>
        public string Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }

        /// <summary>
        /// Null until the request is sent; intended to hold UTC, though the Kind is not checked.
        /// </summary>
        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        /// <summary>
        /// Null until an acknowledgement is received.
        /// </summary>
        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

    }   //  end of class
}   //  end of namespace
