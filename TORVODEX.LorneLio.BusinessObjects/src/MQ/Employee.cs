using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// Employee represents an airline employee whose name is transmitted via EDI 10 message (and its variants)
    /// </summary>
    public class Employee
    {
        // Members
        private Guid _id;
        private string _carrierCode;
        private string _uid;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private bool _isExternal;
        private List<EmployeeSecurityTransaction> _securityTransactions;
        
        /// <summary>
        /// Employee
        /// </summary>
        public Employee()
        {
            // Every field except DOB starts at a non-null default, so ToString and callers can use
            // a fresh instance safely.
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _uid = String.Empty;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _isExternal = false;
            // Created up front so transactions can be added straight away; replacing the list
            // through the setter drops any already added.
            _securityTransactions = new List<EmployeeSecurityTransaction>();
        }

        /// <summary>
        /// System generated unique identifier of the Employee
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Employee's carrier code of affiliated airline
        /// </summary>
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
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
        /// Employee's last name
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// Employee's first name
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// Employee's middle name  (typically not transmitted)
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        /// <summary>
        /// Employee's date of birth (typically not transmitted)
        /// </summary>
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }

        /// <summary>
        /// Employee's gender (male, female)  (typically not transmitted)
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
        /// Collection of Employee Security Transactions
        /// </summary>
        public List<EmployeeSecurityTransaction> SecurityTransactions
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
            // CarrierCode is left out of this output; only UID and the names are printed, and only
            // when non-empty.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (!String.IsNullOrEmpty(_uid))
                sb.AppendLine(String.Format("UID: {0}", this.UID));
            if (!String.IsNullOrEmpty(_lastName))
                sb.AppendLine(String.Format("Last Name: {0}", this.LastName));
            if (!String.IsNullOrEmpty(_firstName))
                sb.AppendLine(String.Format("First Name: {0}", this.FirstName));

            // TrimEnd removes the newline left by the last AppendLine; with no fields set the
            // result is an empty string.
            return sb.ToString().TrimEnd();
        }

    }   //  end of class
}   //  end of namespace
