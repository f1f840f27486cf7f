using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// GatePass represents a passenger who has been issued a gate pass to: board an aircraft; travel to a gate where the passenger will depart on a flight; or meeet a passenger who has arrived ata  gate from a flight.
    /// </summary>
    public class GatePass
    {
        // Members
        private Guid _id;
        private string _originIATA;
        private string _pnr;
        private string _uid;
        private bool _isVerified;
        /// <summary>
        /// Unlike CrewMember and Employee, a gate pass holder carries a redress number; it defaults
        /// to empty and is not included in ToString.
        /// </summary>
        private string _redressNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private bool _isExternal;
        private List<GatePassSecurityTransaction> _securityTransactions;
        
        /// <summary>
        /// GatePass
        /// </summary>
        public GatePass()
        {
            // All fields except DOB start non-null, so a fresh instance can be printed or compared
            // without null checks.
            _id = Guid.Empty;
            _originIATA = String.Empty;
            _pnr = String.Empty;
            _uid = String.Empty;
            _isVerified = false;
            _redressNo = String.Empty;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _isExternal = false;
            // Created here so transactions can be added at once; the setter can still replace it,
            // including with null.
            _securityTransactions = new List<GatePassSecurityTransaction>();
        }

        /// <summary>
        /// System generated unique identifier of the GatePass
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Origin airport IATA code
        /// </summary>
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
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
        /// Airport - short code for ...
        /// </summary>
        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// A flag to indicate if the GatePass has been verified by the visa issuing country
        /// </summary>
        public bool IsVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; }
        }

        /// <summary>
        ///  Unique TSA identifier for watch listed individuals 
        /// </summary>
        public string RedressNo
        {
            get { return _redressNo; }
            set { _redressNo = value; }
        }

        /// <summary>
        /// GatePass's last name
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// GatePass's first name
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// GatePass's middle name  (typically not transmitted)
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        /// <summary>
        /// GatePass's date of birth (typically not transmitted)
        /// </summary>
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }

        /// <summary>
        /// GatePass's gender (male, female)  (typically not transmitted)
        /// </summary>
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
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
        /// Collection of GatePass Security Transactions
        /// </summary>
        public List<GatePassSecurityTransaction> SecurityTransactions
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
            // Prints only the non-empty PNR, UID and name fields, one per line; OriginIATA and
            // RedressNo are never printed.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (!String.IsNullOrEmpty(_pnr))
                sb.AppendLine(String.Format("PNR: {0}", this.PNR));
            if (!String.IsNullOrEmpty(_uid))
                sb.AppendLine(String.Format("UID: {0}", this.UID));
            if (!String.IsNullOrEmpty(_lastName))
                sb.AppendLine(String.Format("Last Name: {0}", this.LastName));
            if (!String.IsNullOrEmpty(_firstName))
                sb.AppendLine(String.Format("First Name: {0}", this.FirstName));

            // TrimEnd strips the trailing newline from the last AppendLine; with no fields set the
            // result is an empty string.
            return sb.ToString().TrimEnd();
        }

    }   //  end of class
}   //  end of namespace
