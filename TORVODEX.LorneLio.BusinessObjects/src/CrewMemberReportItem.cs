/*
 * Holds one crew member's report data. The constructor fills every field with an empty string, a
 * null date, zero, false or NotSet, so the derived properties can be read straight after
 * construction. Read-only properties format those fields for output: a slash-separated full name,
 * a general-declaration name line prefixed by the onboard status, an age string and a one-letter
 * vetting code. The vetting flags and the code all go false or empty once IsDeleted is set, so
 * deletion overrides whatever VettingStatus holds.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Helpers;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Used in Crew Member Business Object.
    /// </summary>
    public class CrewMemberReportItem
    {
        private string _badgeNo;
        private CrewStatusOnBoard _statusOnBoard;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private short _bodyWeight;
        private string _nationality;
        private string _residence;
        private string _originIATA;
        private string _originAirportName;
        private string _originCity;
        private string _destinationIATA;
        private string _destinationAirportName;
        private string _destinationCity;
        private string _birthCity;
        private string _birthState;
        private string _birthCountry;
        private string _travelDocType1;
        private string _travelDocNo1;
        private DateTime? _travelDocExpiry1;
        private string _travelDocIssue1;
        private string _travelDocType2;
        private string _travelDocNo2;
        private DateTime? _travelDocExpiry2;
        private string _travelDocIssue2;
        private bool _apisComplete;
        private VetResult _vettingStatus;
        private string _remarks;
        private bool _bp;
        private bool _isDeleted;
        private string _username;

        #region CONSTRUCTORS
        /// <summary>
        /// Strings start as empty rather than null, so MiddleInitial, FullName and GendecName can
        /// call IsNullOrEmpty, Substring and Format without null checks until a setter assigns
        /// null.
        /// </summary>
        public CrewMemberReportItem()
        {
            _badgeNo = String.Empty;
            _statusOnBoard = CrewStatusOnBoard.NotSet;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _bodyWeight = 0;
            _nationality = String.Empty;
            _residence = String.Empty;
            _originIATA = String.Empty;
            _originAirportName = String.Empty;
            _originCity = String.Empty;
            _destinationIATA = String.Empty;
            _destinationAirportName = String.Empty;
            _destinationCity = String.Empty;
            _birthCity = String.Empty;
            _birthState = String.Empty;
            _birthCountry = String.Empty;
            _travelDocType1 = String.Empty;
            _travelDocNo1 = String.Empty;
            _travelDocExpiry1 = null;
            _travelDocIssue1 = String.Empty;
            _travelDocType2 = String.Empty;
            _travelDocNo2 = String.Empty;
            _travelDocExpiry2 = null;
            _travelDocIssue2 = String.Empty;
            _apisComplete = false;
            _vettingStatus = VetResult.NotSet;
            _remarks = String.Empty;
            _bp = false;
            _isDeleted = false;
            _username = String.Empty;
        }
        #endregion //CONSTRUCTORS

        #region PROPERTIES
        public string BadgeNo
        {
            get { return _badgeNo; }
            set { _badgeNo = value; }
        }

        public CrewStatusOnBoard StatusOnBoard
        {
            get { return _statusOnBoard; }
            set { _statusOnBoard = value; }
        }
        /// <summary>
        /// Gives the enum member's name as the code, but maps NotSet to an empty string so that an
        /// unset status does not print as the word "NotSet".
        /// </summary>
        public string StatusOnBoardCode
        {
            get
            {
                if (StatusOnBoard != CrewStatusOnBoard.NotSet)
                    return StatusOnBoard.ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Only CR1 counts as cockpit crew; every other status, NotSet included, returns false.
        /// </summary>
        public bool IsCockpitCrew
        {
            get
            {
                return StatusOnBoard == CrewStatusOnBoard.CR1;
            }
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
        public string MiddleInitial
        {
            get
            {
                string s = string.Empty;
                if (!string.IsNullOrEmpty(_middleName))
                {
                    // Takes only the first character, so a middle name "Quinn" yields "Q"; an
                    // empty or null middle name leaves the result empty.
                    s = _middleName.Substring(0, 1);
                }
                return s;
            }
        }
        /// <summary>
        /// With both names present, LastName "Smith" and FirstName "John" give "Smith / John"; if
        /// either is empty, the last name is returned alone, which may itself be empty.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                    return string.Format("{0} / {1}", LastName, FirstName);
                else
                    return LastName;
            }
        }
        public string GendecName
        {
            get
            {
                // An unset status drops the prefix. For example, "Smith", "John" and no middle
                // name format to "Smith, John " and Trim removes the trailing space, giving
                // "Smith, John". With status CR1 and middle name "Quinn", the other branch gives
                // "CR1: Smith, John Q".
                if (this.StatusOnBoard == CrewStatusOnBoard.NotSet)
                    return string.Format(string.Format("{0}, {1} {2}", LastName, FirstName, MiddleInitial).Trim());
                else
                    return string.Format(string.Format("{0}: {1}, {2} {3}",
                            StatusOnBoard.ToString(),
                            LastName,
                            FirstName,
                            MiddleInitial).Trim());
            }
        }
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        public string Age
        {
            get
            {
                // -1 marks "no age", so a null DOB leaves age at -1 and the property returns an
                // empty string instead of a number.
                int age = -1;
                if (DOB.HasValue)
                {
                    age = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }
                // Any negative result from the year difference also falls through to the empty
                // string, so only zero or more is ever printed.
                if (age > -1)
                {
                    return age.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        public short BodyWeight
        {
            get { return _bodyWeight; }
            set { _bodyWeight = value; }
        }
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }
        public string Residence
        {
            get { return _residence; }
            set { _residence = value; }
        }
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }
        public string OriginAirportName
        {
            get { return _originAirportName; }
            set { _originAirportName = value; }
        }
        public string OriginCity
        {
            get { return _originCity; }
            set { _originCity = value; }
        }
        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { _destinationIATA = value; }
        }
        public string DestinationAirportName
        {
            get { return _destinationAirportName; }
            set { _destinationAirportName = value; }
        }
        public string DestinationCity
        {
            get { return _destinationCity; }
            set { _destinationCity = value; }
        }
        public string BirthCity
        {
            get { return _birthCity; }
            set { _birthCity = value; }
        }
        public string BirthState
        {
            get { return _birthState; }
            set { _birthState = value; }
        }
        public string BirthCountry
        {
            get { return _birthCountry; }
            set { _birthCountry = value; }
        }
        public string TravelDocType1
        {
            get { return _travelDocType1; }
            set { _travelDocType1 = value; }
        }
        public string TravelDocNo1
        {
            get { return _travelDocNo1; }
            set { _travelDocNo1 = value; }
        }
        public DateTime? TravelDocExpiry1
        {
            get { return _travelDocExpiry1; }
            set { _travelDocExpiry1 = value; }
        }
        public string TravelDocIssue1
        {
            get { return _travelDocIssue1; }
            set { _travelDocIssue1 = value; }
        }
        public string TravelDocType2
        {
            get { return _travelDocType2; }
            set { _travelDocType2 = value; }
        }
        public string TravelDocNo2
        {
            get { return _travelDocNo2; }
            set { _travelDocNo2 = value; }
        }
        public DateTime? TravelDocExpiry2
        {
            get { return _travelDocExpiry2; }
            set { _travelDocExpiry2 = value; }
        }
        public string TravelDocIssue2
        {
            get { return _travelDocIssue2; }
            set { _travelDocIssue2 = value; }
        }
        public bool ApisComplete
        {
            get { return _apisComplete; }
            set { _apisComplete = value; }
        }
        public VetResult VettingStatus
        {
            get { return _vettingStatus; }
            set { _vettingStatus = value; }
        }
        public string VettingStatusCode
        {
            get
            {
                if (IsCleared)
                    return "C";

                if (IsSelectee)
                    return "S";

                if (IsInhibited)
                    return "I";

                if (IsInsufficientData)
                    return "E";

                return string.Empty;
            }
        }
        /// <summary>
        /// Every Is* vetting flag first requires the item not to be deleted, so setting IsDeleted
        /// hides the stored result without changing VettingStatus.
        /// </summary>
        public bool IsCleared
        {
            get { return !IsDeleted && VettingStatus == VetResult.Cleared; }
        }
        public bool IsSelectee
        {
            get { return !IsDeleted && VettingStatus == VetResult.Selectee; }
        }
        public bool IsInhibited
        {
            get { return !IsDeleted && VettingStatus == VetResult.Inhibited; }
        }
        public bool IsInsufficientData
        {
            get { return !IsDeleted && VettingStatus == VetResult.Insufficient; }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        public bool BP
        {
            get { return _bp; }
            set { _bp = value; }
        }
        /// <summary>
        /// Besides hiding the vetting flags and code, this flag decides which CrewMemberReportList
        /// view the item appears in: the active and general-declaration views drop it, and the
        /// no-show view keeps it.
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
        #endregion //PROPERTIES
    }
}
