/*
 * Holds one application user's identity, credentials, category, access scopes and display
 * preferences as a serializable business object built on BaseObject. Every writable property
 * passes its new value to ChangeProperty under its own name, and the properties marked AuditTrail
 * are the ones flagged for auditing. Validation is declared by overriding CreateValidationRules,
 * which adds rules that pair a property name and message with one of the IsValid methods, each
 * reading the backing field directly. Several read-only values are derived rather than stored: the
 * system-account checks come from the username, the TimeZoneInfo from the time-zone id, and the
 * all-access flags from an empty-string entry in the code lists.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class User : BaseObject
    {
        /// <summary>
        /// Both names are compared to the username without regard to case, so 'ADMIN' or 'Alter'
        /// also counts as a system account.
        /// </summary>
        public const string SystemAdminUsername = "admin";
        public const string SystemSupportUsername = "alter";

        private Guid _id;
        private string _firstName;
        private string _lastName;
        private string _username;
        private string _password;
        private string _passwordSalt;
        private string _email;
        private string _categoryName;
        private UserCategory _userCategory;
        private string _supervisorOverrideCode;
        private string _homeStation;
        private string _timeZoneID;
        private TimeZoneType _timeZoneDisplayType;
        private string _defaultCarrier;
        /// <summary>
        /// In each of the three code lists, an entry equal to the empty string works as a wildcard
        /// that the matching HasAll...Access property looks for. An empty list grants nothing.
        /// </summary>
        private List<string> _carrierCodes;
        private List<string> _tourOperatorCodes;
        private List<string> _airportCodes;
        private string _locale;
        private MdiDashboardType _dashboardType;
        private string _backgroundFilename;
        private byte[] _backgroundImage;
        private AircraftSeatMapLayoutType _seatMapLayout;
        private bool _isShowCountryFlags;
        private string _applicationSkin;
        private bool _isMobileEnabled;
        private bool _isRegulaEnabled;
        private bool _isBrsEnabled;
        private bool _isDashboardEnabled;
        private bool _isActive;
        private bool _isPasswordChangeRequired;
        private DateTime? _passwordChangedTimestampUTC;
        private DateTime? _lockoutTimestampUTC;
        private DateTime? _lastLoginTimestampUTC;

        /// <summary>
        /// Strings start as string.Empty and lists start as new empty lists, not null. The
        /// validators pass fields straight to Regex.IsMatch, which throws on null input, and
        /// IsSystemAdmin and the HasAll...Access getters call methods on these fields. Assigning
        /// null through a property later removes that guarantee.
        /// </summary>
        public User()
        {
            _id = Guid.Empty;
            _firstName = string.Empty;
            _lastName = string.Empty;
            _username = string.Empty;
            _password = string.Empty;
            _passwordSalt = string.Empty;
            _email = string.Empty;
            _categoryName = string.Empty;
            _userCategory = new UserCategory();
            _supervisorOverrideCode = string.Empty;
            _homeStation = string.Empty;
            _timeZoneID = string.Empty;
            _timeZoneDisplayType = TimeZoneType.Default;
            _defaultCarrier = string.Empty;
            _carrierCodes = new List<string>();
            _tourOperatorCodes = new List<string>();
            _airportCodes = new List<string>();
            _locale = "en-US";
            _dashboardType = MdiDashboardType.NotSet;
            _backgroundFilename = string.Empty;
            // Unlike the other reference fields, the image starts null, so readers of
            // BackgroundImage must handle a missing image.
            _backgroundImage = null;
            _seatMapLayout = AircraftSeatMapLayoutType.ColorCoded;
            _isShowCountryFlags = false;
            _applicationSkin = "Office 2010 Silver";
            _isMobileEnabled = false;
            _isRegulaEnabled = false;
            _isBrsEnabled = false;
            _isDashboardEnabled = false;
            _isActive = false;
            _isPasswordChangeRequired = false;
            _passwordChangedTimestampUTC = null;
            _lockoutTimestampUTC = null;
            _lastLoginTimestampUTC = null;
        }

        #region Validation Rules

        /// <summary>
        /// Extends the base rule list instead of replacing it. Each rule names the property it
        /// reports on, its message, and the method that decides it. A newly validated property
        /// needs both an IsValid method and an entry here.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidLastName)));
            validationRules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFirstName)));
            validationRules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidEmail)));
            validationRules.Add(new SimpleValidationRule("Username", "Username is invalid (must start with a letter and be between 3-20 characters: alpha-numeric, '-', '_', '@', and '.')", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidUsername)));
            validationRules.Add(new SimpleValidationRule("Password", "Password is not set", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidPassword)));
            validationRules.Add(new SimpleValidationRule("CategoryName", "User Category is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidUserCategory)));
            validationRules.Add(new SimpleValidationRule("SupervisorOverrideCode", "Supervisor Override Code must be 6 alpha-numeric characters", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSupervisorOverrideCode)));
            validationRules.Add(new SimpleValidationRule("TimeZoneID", "Time Zone is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTimezone)));

            return validationRules;
        }

        public bool IsValidLastName()
        {
            // A leading letter is required. After it, each step is either a letter or one of the
            // characters ' , . - or space, which must be followed at once by a letter or space.
            // "O'Neil" and 'Mary Ann' pass. An empty name, 'Smith-' (nothing after the hyphen) and
            // 'A--B' fail.
            return System.Text.RegularExpressions.Regex.IsMatch(_lastName, @"^[a-zA-Z]([\'\,\.\- ][a-zA-Z ]|[a-zA-Z])*$");
        }

        /// <summary>
        /// Uses the same pattern as IsValidLastName, but as a separate literal, so the two rules
        /// change independently.
        /// </summary>
        public bool IsValidFirstName()
        {
            return System.Text.RegularExpressions.Regex.IsMatch(_firstName, @"^[a-zA-Z]([\'\,\.\- ][a-zA-Z ]|[a-zA-Z])*$");
        }

        public bool IsValidEmail()
        {
            return System.Text.RegularExpressions.Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$");
        }

        public bool IsValidUsername()
        {
            // Lookaheads run before the main match. The first limits the length to 3–20
            // characters, the second rejects a leading digit or separator (- _ @ .), and the third
            // rejects any two separators in a row. The closing lookbehind rejects a trailing
            // separator. 'j.smith' passes, while 'ab', 'j..smith' and 'jsmith.' fail.
            return System.Text.RegularExpressions.Regex.IsMatch(_username, @"^(?=.{3,20}$)(?![0-9-_@.])(?!.*[-_@.]{2})[a-zA-Z0-9-_@.]+(?<![-_@.])$");
        }

        public bool IsValidPassword()
        {
            // Only checks that some value is present; nothing else about the stored password is
            // examined here.
            return !string.IsNullOrEmpty(_password);
        }

        public bool IsValidUserCategory()
        {
            // Checks the user's CategoryName text, not the UserCategory object. A user with a
            // blank name but a populated UserCategory still fails.
            return !string.IsNullOrEmpty(_categoryName);
        }

        public bool IsValidSupervisorOverrideCode()
        {
            return System.Text.RegularExpressions.Regex.IsMatch(_supervisorOverrideCode, @"^$|\w{6}$");    // Empty is OK
        }

        public bool IsValidTimezone()
        {
            // Only checks that an id is present. An id that the TimeZone property cannot resolve
            // still passes validation.
            return !string.IsNullOrEmpty(_timeZoneID);
        }

        #endregion Validation Rules

        /// <summary>
        /// Starts as Guid.Empty, so a newly constructed user carries no identity until one is
        /// assigned.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        [AuditTrail()]
        public string FirstName
        {
            get { return _firstName; }
            set { ChangeProperty("FirstName", ref _firstName, value); }
        }

        [AuditTrail()]
        public string LastName
        {
            get { return _lastName; }
            set { ChangeProperty("LastName", ref _lastName, value); }
        }

        [AuditTrail()]
        public string Username
        {
            get { return _username; }
            set { ChangeProperty("Username", ref _username, value); }
        }

        public bool IsSystemAdmin
        {
            get { return _username.Equals(SystemAdminUsername, StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsSystemSupport
        {
            get { return _username.Equals(SystemSupportUsername, StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsSystemUser
        {
            get { return IsSystemAdmin || IsSystemSupport; }
        }

        /// <summary>
        /// Password and PasswordSalt carry no AuditTrail attribute, unlike the identity properties
        /// around them.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { ChangeProperty("Password", ref _password, value); }
        }

        public string PasswordSalt
        {
            get { return _passwordSalt; }
            set { ChangeProperty("PasswordSalt", ref _passwordSalt, value); }
        }

        [AuditTrail()]
        public string Email
        {
            get { return _email; }
            set { ChangeProperty("Email", ref _email, value); }
        }

        [AuditTrail()]
        public string CategoryName
        {
            get { return _categoryName; }
            set { ChangeProperty("CategoryName", ref _categoryName, value); }
        }

        /// <summary>
        /// UserCategory and CategoryName are set independently; neither setter updates the other.
        /// </summary>
        public UserCategory UserCategory
        {
            get { return _userCategory; }
            set { ChangeProperty("UserCategory", ref _userCategory, value); }
        }

        [AuditTrail()]
        public string SupervisorOverrideCode
        {
            get { return _supervisorOverrideCode; }
            set { ChangeProperty("SupervisorOverrideCode", ref _supervisorOverrideCode, value); }
        }

        [AuditTrail()]
        public string HomeStation
        {
            get { return _homeStation; }
            set { ChangeProperty("HomeStation", ref _homeStation, value); }
        }

        [AuditTrail()]
        public string TimeZoneID
        {
            get { return _timeZoneID; }
            set { ChangeProperty("TimeZoneID", ref _timeZoneID, value); }
        }

        /// <summary>
        /// Looks up the id on every read. It returns null both for an empty id and for an id that
        /// FindSystemTimeZoneById does not find, so callers need a null check before converting
        /// times.
        /// </summary>
        public TimeZoneInfo TimeZone
        {
            get
            {
                // Encountered an error calling TimeZoneInfo.FindSystemTimeZoneById("(UTC+04:30) Abu Dhabi, Muscat")
                // on Windows 7 and 10 machines.  Added the check below to address TORVODEX_XG_358.
                if (string.IsNullOrEmpty(_timeZoneID))
                {
                    return null;
                }

                // Also wrapping the code below in a try/catch block to catch anymore exceptions.
                try
                {
                    return TimeZoneInfo.FindSystemTimeZoneById(_timeZoneID);
                }
                catch (TimeZoneNotFoundException)
                {
                    return null;
                }
            }
        }  

        [AuditTrail()]
        public TimeZoneType TimeZoneDisplayType
        {
            get { return _timeZoneDisplayType; }
            set { ChangeProperty("TimeZoneDisplayType", ref _timeZoneDisplayType, value); }
        }

        [AuditTrail()]
        public string DefaultCarrier
        {
            get { return _defaultCarrier; }
            set { ChangeProperty("DefaultCarrier", ref _defaultCarrier, value); }
        }

        /// <summary>
        /// The setter only sees the whole list being replaced. Adding or removing codes on the list
        /// returned by the getter changes the field without going through ChangeProperty. The same
        /// holds for TourOperatorCodes and AirportCodes.
        /// </summary>
        [AuditTrail()]
        public List<string> CarrierCodes
        {
            get { return _carrierCodes; }
            set { ChangeProperty("CarrierCodes", ref _carrierCodes, value); }
        }

        public bool HasAllCarrierAccess
        {
            // For example, codes {"", "XY"} give true, while {"XY"} or an empty list give false.
            get { return _carrierCodes.Contains(string.Empty); }
        }

        [AuditTrail()]
        public List<string> TourOperatorCodes
        {
            get { return _tourOperatorCodes; }
            set { ChangeProperty("TourOperatorCodes", ref _tourOperatorCodes, value); }
        }

        public bool HasAllTourOperatorAccess
        {
            get { return _tourOperatorCodes.Contains(string.Empty); }
        }

        [AuditTrail()]
        public List<string> AirportCodes
        {
            get { return _airportCodes; }
            set { ChangeProperty("AirportCodes", ref _airportCodes, value); }
        }

        public bool HasAllAirportAccess
        {
            get { return _airportCodes.Contains(string.Empty); }
        }

        [AuditTrail()]
        public string Locale
        {
            get { return _locale; }
            set { ChangeProperty("Locale", ref _locale, value); }
        }

        public MdiDashboardType DashboardType
        {
            get { return _dashboardType; }
            set { ChangeProperty("DashboardType", ref _dashboardType, value); }
        }

        public string BackgroundFilename
        {
            get { return _backgroundFilename; }
            // The stored value is the result of FormatString with arguments false and 50, not the
            // raw input, and that result is what ChangeProperty receives.
            set { ChangeProperty("BackgroundFilename", ref _backgroundFilename, FormatString(value, false, 50)); }
        }

        public byte[] BackgroundImage
        {
            get { return _backgroundImage; }
            set { ChangeProperty("BackgroundImage", ref _backgroundImage, value); }
        }

        [AuditTrail()]
        public AircraftSeatMapLayoutType SeatMapLayout
        {
            get { return _seatMapLayout; }
            set { ChangeProperty("SeatMapLayout", ref _seatMapLayout, value); }
        }

        [AuditTrail()]
        public bool IsShowCountryFlags
        {
            get { return _isShowCountryFlags; }
            set { ChangeProperty("IsShowCountryFlags", ref _isShowCountryFlags, value); }
        }

        [AuditTrail()]
        public string ApplicationSkin
        {
            get { return _applicationSkin; }
            set { ChangeProperty("ApplicationSkin", ref _applicationSkin, value); }
        }

        [AuditTrail()]
        public bool IsMobileEnabled
        {
            get { return _isMobileEnabled; }
            set { ChangeProperty("IsMobileEnabled", ref _isMobileEnabled, value); }
        }

        [AuditTrail()]
        public bool IsRegulaEnabled
        {
            get { return _isRegulaEnabled; }
            set { ChangeProperty("IsRegulaEnabled", ref _isRegulaEnabled, value); }
        }

        [AuditTrail()]
        public bool IsBrsEnabled
        {
            get { return _isBrsEnabled; }
            set { ChangeProperty("IsBrsEnabled", ref _isBrsEnabled, value); }
        }

        [AuditTrail()]
        public bool IsDashboardEnabled
        {
            get { return _isDashboardEnabled; }
            set { ChangeProperty("IsDashboardEnabled", ref _isDashboardEnabled, value); }
        }

        [AuditTrail()]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }

        [AuditTrail()]
        public bool IsPasswordChangeRequired
        {
            get { return _isPasswordChangeRequired; }
            set { ChangeProperty("IsPasswordChangeRequired", ref _isPasswordChangeRequired, value); }
        }

        /// <summary>
        /// The three UTC timestamps start null and carry no AuditTrail attribute.
        /// </summary>
        public DateTime? PasswordChangedTimestampUTC
        {
            get { return _passwordChangedTimestampUTC; }
            set { ChangeProperty("PasswordChangedTimestampUTC", ref _passwordChangedTimestampUTC, value); }
        }

        public DateTime? LockoutTimestampUTC
        {
            get { return _lockoutTimestampUTC; }
            set { ChangeProperty("LockoutTimestampUTC", ref _lockoutTimestampUTC, value); }
        }

        public DateTime? LastLoginTimestampUTC
        {
            get { return _lastLoginTimestampUTC; }
            set { ChangeProperty("LastLoginTimestampUTC", ref _lastLoginTimestampUTC, value); }
        }

        /// <summary>
        /// A freshly constructed user renders as an empty string, because the username starts
        /// empty.
        /// </summary>
        public override string ToString()
        {
            return _username;
        }
    }
}
