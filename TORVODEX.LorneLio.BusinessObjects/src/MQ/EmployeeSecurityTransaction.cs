using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// EmployeeSecurityTransaction represents an security transaction between an airline and airport for an employee
    /// </summary>
    public class EmployeeSecurityTransaction
    {
        // Members
        private Guid _id;
        private byte[] _mqMessageID;
        private Guid _employeeID;
        private Employee _employee;
        private string _carrierCode;
        private string _countryEntity;
        private string _documentCode;
        private string _vettingResponseCode;
        private string _instructions;
        private bool _isUnsolicitedMessageResponse;
        private DateTime? _requestTimestampUTC;
        private DateTime? _responseTimestampUTC;

        /// <summary>
        /// SecurityTransaction
        /// </summary>
        public EmployeeSecurityTransaction()
        {
            _id = Guid.Empty;
            // Null until an MQ message is associated; the other reference fields start at empty
            // values instead.
            _mqMessageID = null;
            _employeeID = Guid.Empty;
            // Optional navigation reference; EmployeeID and Employee are set on their own and are
            // not kept consistent here.
            _employee = null;
            // Carries its own CarrierCode apart from Employee.CarrierCode, so the two can differ.
            _carrierCode = String.Empty;
            _countryEntity = String.Empty;
            _documentCode = String.Empty;
            _vettingResponseCode = String.Empty;
            _instructions = String.Empty;
            _isUnsolicitedMessageResponse = false;
            _requestTimestampUTC = null;
            _responseTimestampUTC = null;
        }

        /// <summary>
        /// System generated unique identifier of the EmployeeSecurityTransaction
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Unique identifier for the MQ message that the EmployeeSecurityTransaction is associated with
        /// </summary>
        public byte[] MqMessageID
        {
            get { return _mqMessageID; }
            set { _mqMessageID = value; }
        }

        /// <summary>
        /// Unique identifier for the Employee that the EmployeeSecurityTransaction is associated with
        /// </summary>
        public Guid EmployeeID
        {
            get { return _employeeID; }
            set { _employeeID = value; }
        }

        /// <summary>
        /// The Employee that the EmployeeSecurityTransaction is associated with
        /// </summary>
        public Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        /// <summary>
        /// Carrier Code of airline that Employee is affiliated with
        /// </summary>
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        /// <summary>
        /// Country Entity of the Security Authority that the EmployeeSecurityTransaction is associated with
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        /// <summary>
        /// EDI Document code corresponding to the EDI message type that the EmployeeSecurityTransaction is associated with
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
        /// Instructions / "message" received as part of vetting response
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
        /// Null until the request is sent; the value is meant to be UTC, but the DateTime Kind is
        /// not enforced.
        /// </summary>
        public DateTime? RequestTimestampUTC
        {
            get { return _requestTimestampUTC; }
            set { _requestTimestampUTC = value; }
        }

        /// <summary>
        /// Null while a response is still outstanding.
        /// </summary>
        public DateTime? ResponseTimestampUTC
        {
            get { return _responseTimestampUTC; }
            set { _responseTimestampUTC = value; }
        }

    }   //  end of class
}   //  end of namespace
