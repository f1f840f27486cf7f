using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// CrewMember represents a crew member on a flight whose name is transmitted via EDI 250 message (and its variants)
    /// </summary>
    public class CrewMember
    {
        // Members
        private Guid _id;
        private Guid _flightID;
        private string _pnr;
        private string _uid;
        private bool _isVerified;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private bool _isDeleted;
        private bool _isExternal;
        private List<CrewMemberSecurityTransaction> _securityTransactions;

        /// <summary>
        /// CrewMember
        /// </summary>
        public CrewMember()
        {
            // Every field starts at a non-null default (empty Guid, empty string, empty list) so
            // ToString and callers can read a fresh instance without null checks; only DOB stays
            // null until known.
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            _pnr = String.Empty;
            _uid = String.Empty;
            _isVerified = false;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _isDeleted = false;
            _isExternal = false;
            // The list is created here so SecurityTransactions can be appended to at once; the
            // setter can still replace it, including with null.
            _securityTransactions = new List<CrewMemberSecurityTransaction>();
        }

        /// <summary>
        /// System generated unique identifier of the CrewMember
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// System generated unique identifier of the Flight the CrewMember is associated with
        /// </summary>
        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        /// <summary>
        /// Passenger Name Record, used to uniquely identify a traveller
        /// </summary>
        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        /// <summary>
        /// Airport - short code for a crew's specific line of service
        /// </summary>
        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// A flag to indicate if the CrewMember has been verified by an airport official
        /// </summary>
        public bool IsVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; }
        }

        /// <summary>
        /// CrewMember's last name
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// CrewMember's first name
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// CrewMember's middle name  (typically not transmitted)
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        /// <summary>
        /// CrewMember's date of birth (typically not transmitted)
        /// </summary>
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }

        /// <summary>
        /// CrewMember's gender (male, female)  (typically not transmitted)
        /// </summary>
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// A flag to indicate that the CrewMember was cancelled (i.e. the CrewMember element was received in a "c" message)
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// A flag to indicate that the Primary Key Fields have external representation (and therefore need translation)
        /// </summary>
        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        /// <summary>
        /// Collection of CrewMember Security Transactions
        /// </summary>
        public List<CrewMemberSecurityTransaction> SecurityTransactions
        {
            get { return _securityTransactions; }
            set { _securityTransactions = value; }
        }

        /// <summary>
        /// String representation of object instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the non-empty identifying fields are written, one per line, so a sparsely
            // filled record prints just what it has.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The backing fields are tested but the properties are printed; both read the same
            // value, so keep them in step if a getter ever changes.
            if (!String.IsNullOrEmpty(_pnr))
                sb.AppendLine(String.Format("PNR: {0}", this.PNR));
            if (!String.IsNullOrEmpty(_uid))
                sb.AppendLine(String.Format("UID: {0}", this.UID));
            if (!String.IsNullOrEmpty(_lastName))
                sb.AppendLine(String.Format("Last Name: {0}", this.LastName));
            if (!String.IsNullOrEmpty(_firstName))
                sb.AppendLine(String.Format("First Name: {0}", this.FirstName));

            // AppendLine leaves a trailing newline after the last entry; TrimEnd removes it. When
            // all four fields are empty the result is an empty string.
            return sb.ToString().TrimEnd();
        }

    }   //  end of class
}   //  end of namespace
