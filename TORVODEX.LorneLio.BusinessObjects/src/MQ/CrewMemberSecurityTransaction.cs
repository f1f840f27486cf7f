using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// CrewMemberSecurityTransaction represent a security transaction between an airline and airport for a crew member
    /// </summary>
    public class CrewMemberSecurityTransaction
    {
        // Members
        private Guid _id;
        private byte[] _mqMessageID;
        private Guid _crewMemberID;
        private CrewMember _crewMember;
        private string _countryEntity;
        private string _documentCode;
        private string _vettingResponseCode;
        private string _travelDocResponseCode;
        private string _instructions;
        private bool _isUnsolicitedMessageResponse;
        private DateTime? _requestTimestampUTC;
        private DateTime? _responseTimestampUTC;

        /// <summary>
        /// CrewMemberSecurityTransaction
        /// </summary>
        public CrewMemberSecurityTransaction()
        {
            _id = Guid.Empty;
            // MqMessageID stays null until a message is tied to this transaction, unlike the other
            // fields, which default to empty values.
            _mqMessageID = null;
            _crewMemberID = Guid.Empty;
            // CrewMember is an optional navigation reference; CrewMemberID can be set while this
            // stays null, and the two are not kept in sync here.
            _crewMember = null;
            _countryEntity = String.Empty;
            _documentCode = String.Empty;
            _vettingResponseCode = String.Empty;
            _travelDocResponseCode = String.Empty;
            _instructions = String.Empty;
            // Defaults to false, so a transaction counts as a reply to a request unless it is
            // flagged otherwise.
            _isUnsolicitedMessageResponse = false;
            _requestTimestampUTC = null;
            _responseTimestampUTC = null;
        }

        /// <summary>
        /// System generated unique identifier of the CrewMemberSecurityTransaction
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Unique identifier for the MQ message that the CrewMemberSecurityTransaction is associated with
        /// </summary>
        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        /// <summary>
        /// Unique identifier for the CrewMember that the CrewMemberSecurityTransaction is associated with
        /// </summary>
        public Guid CrewMemberID
        {
            get { return _crewMemberID; }
            set { _crewMemberID = value; }
        }

        /// <summary>
        /// The CrewMember that the CrewMemberSecurityTransaction is associated with
        /// </summary>
        public CrewMember CrewMember
        {
            get { return _crewMember; }
            set { _crewMember = value; }
        }

        /// <summary>
        /// Country Entity of the Security Authority that the CrewMemberSecurityTransaction is associated with
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        /// <summary>
        /// EDI Document code corresponding to the EDI message type that the CrewMemberSecurityTransaction is associated with
        /// </summary>
        public string DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        /// <summary>
        /// Vetting (Watch List check) response code
        /// </summary>
        public string VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { _vettingResponseCode = value; }
        }

        /// <summary>
        /// Travel Document (Visa check) response code
        /// </summary>
        public string TravelDocResponseCode
        {
            get { return _travelDocResponseCode; }
            set { _travelDocResponseCode = value; }
        }

        /// <summary>
        /// Passenger instructions / "message" received as part of vetting response
        /// </summary>
        public string Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }

        /// <summary>
        /// A flag to indicate that the database entity represents an unsolicited response from an upstream system
        /// </summary>
        public bool IsUnsolicitedMessageResponse
        {
            get { return _isUnsolicitedMessageResponse; }
            set { _isUnsolicitedMessageResponse = value; }
        }

        /// <summary>
        /// Null until the request is sent; the name marks the value as UTC, but nothing here checks
        /// DateTime.Kind.
        /// </summary>
        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        /// <summary>
        /// Null until a response arrives, so a null here with a set RequestTimestampUTC marks a
        /// request still awaiting its reply.
        /// </summary>
        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

    }   //  end of class
}   //  end of namespace
