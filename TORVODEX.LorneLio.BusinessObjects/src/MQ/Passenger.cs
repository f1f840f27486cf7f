/*
 * Holds one passenger's identity and status and owns a list of that passenger's security
 * transactions, plus a short text summary. Values are only stored; the one piece of logic is
 * ToString, which prints just the non-empty identifying fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class Passenger
    {
        #region Private Member Variables

        private Guid _id = Guid.Empty;
        /// <summary>
        /// FlightID is kept as a bare Guid; no flight object is held here.
        /// </summary>
        private Guid _flightID = Guid.Empty;
        private string _pnr = string.Empty;
        private string _uid = string.Empty;
        private bool _isVerified = false;
        private string _redressNo = string.Empty;
        private string _knownTravelerNo = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        /// <summary>
        /// DOB is nullable, so an unknown date of birth stays null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _dob = null;
        private string _gender = string.Empty;
        private bool _isBoardingPassIssued = false;
        private bool _isDeleted = false;
        private bool _isExternal = false;
        /// <summary>
        /// The list starts empty rather than null, so callers can add to it right away; the setter
        /// can still replace it with any list, null included.
        /// </summary>
        private List<PassengerSecurityTransaction> _securityTransactions = new List<PassengerSecurityTransaction>();
        #endregion Private Member Variables

        #region Public Properties

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public bool IsVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; }
        }

        public string RedressNo
        {
            get { return _redressNo; }
            set { _redressNo = value; }
        }

        public string KnownTravelerNo
        {
            get { return _knownTravelerNo; }
            set { _knownTravelerNo = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }

        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        public bool IsBoardingPassIssued
        {
            get { return _isBoardingPassIssued; }
            set { _isBoardingPassIssued = value; }
        }


        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        /// <summary>
        /// The setter swaps the whole list, and transactions added to it do not get their
        /// PassengerID or Passenger set by this class.
        /// </summary>
        public List<PassengerSecurityTransaction> SecurityTransactions
        {
            get { return _securityTransactions; }
            set { _securityTransactions = value; }
        }


        #endregion Public Properties
        #region ToString

        /// <summary>
        /// Builds one line for each non-empty field among PNR, UID, last name and first name, in
        /// that order; middle name, gender, DOB and the rest are left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(_pnr)) { sb.AppendLine(string.Format("PNR: {0}", this.PNR)); }
            if (!string.IsNullOrEmpty(_uid)) { sb.AppendLine(string.Format("UID: {0}", this.UID)); }
            if (!string.IsNullOrEmpty(_lastName)) { sb.AppendLine(string.Format("Last Name: {0}", this.LastName)); }
            if (!string.IsNullOrEmpty(_firstName)) { sb.AppendLine(string.Format("First Name: {0}", this.FirstName)); }

            // TrimEnd removes the last line break, so a passenger with only PNR "ABC123" and last
            // name "Smith" gives "PNR: ABC123", a newline, "Last Name: Smith"; with all four empty
            // the result is an empty string.
            return sb.ToString().TrimEnd();
        }

        #endregion ToString
    }
}
