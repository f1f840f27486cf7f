/*
 * Holds one gate pass request as a business object: the traveler's identity, the requester and
 * escort details, screening, blacklist and print data, and the security vetting transactions
 * linked to it. The constructors fill in defaults and identifiers, then subscribe the object to
 * its own PropertyChanged event, so that later edits to identity fields raise a flag. That flag
 * and the travel document's dirty state make up HasCoreApiInfoChanged, which IsValidToProcess
 * reads to decide whether a scanned-document pass needs vetting again. BoardStatus and
 * VettingStatus come from the transaction collection, but a Denied screening status overrides the
 * board status. Validation rules tie each property name to one of the IsValid methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.PCM;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.BusinessObjects {
	/// <summary>This object represents the properties and methods of a Gate Pass.</summary>
	[Serializable()]
	public class GatePass : BaseObject {

		/// <summary>
		/// Set the first time the change handler is attached, so that SubscribeToEvents attaches it
		/// at most once per instance.
		/// </summary>
		private bool EventsSubscribed;

		private Guid _id;
		private string _carrierCode;
		private string _airportCode;
		private Guid _terminalID;
		private Terminal _terminal;
		private GatePassType _type;
		private string _uid;
		private string _recordLocator;
		private bool _isVerified;
		private string _redressNo;
		private string _travelerNo;
		private string _lastName;
		private string _firstName;
		private string _middleName;
		private DateTime? _dob;
		private string _gender;
		private TravelDocument _travelDocument;
		private string _requesterCompany;
		private string _requestedBy;
		private string _requesterTelephone;
		private string _requesterEmail;
		private string _accessLocation;
		private bool _isOvernightWork;
		private string _escortCompany;
		private string _escortName;
		private string _escortBadgeNo;
		private string _escortTelephone;
		private string _escortEmail;
		private PassengerScreenStatus _screeningStatus;
		private string _screeningRemarks;
		private Guid _blacklistPassengerID;
		private string _remarks;
		private DateTime? _requestedTimestampUTC;
		private DateTime? _processingDate;
		private string _printedBy;
		private DateTime? _printedTimestampUTC;
		private short _printCount;
		private GatePassSecurityTransactions _securityTransactions;
		/// <summary>
		/// Set by GatePassInfo_PropertyChanged when an identity field changes. It is cleared when
		/// IsDirty is set to false, and it can also be set directly through HasCoreApiInfoChanged.
		/// </summary>
		private bool _hasApiInfoChanged;

		private void SubscribeToEvents() {
			if (!EventsSubscribed) {
				EventsSubscribed = true;
				PropertyChanged += new PropertyChangedEventHandler(GatePassInfo_PropertyChanged);
			}
		}

		/// <summary>
		/// Most fields are assigned directly rather than through their properties, and the handler
		/// is attached only at the end, so none of these defaults marks the identity data as
		/// changed.
		/// </summary>
		public GatePass() {
			// Define business object properties with initial values.
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _airportCode = String.Empty;
			_terminalID = Guid.Empty;
			_terminal = null;
			_type = GatePassType.ScannedDocument;
			// This runs through the UID and RecordLocator setters, but the handler is not attached
			// yet, so a new pass does not start with _hasApiInfoChanged set.
			GenerateIdentifiers();
            _isVerified = false;
            _redressNo = String.Empty;
            _travelerNo = String.Empty;
            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
			_travelDocument = new TravelDocument(TravelDocumentOwnerType.GatePass, 1);
            _requesterCompany = String.Empty;
            // The requester defaults to the name of the signed-in application user.
            _requestedBy = ContextHelper.ApplicationUsername;
            _requesterTelephone = String.Empty;
            _requesterEmail = String.Empty;
            _accessLocation = String.Empty;
            _isOvernightWork = false;
            _escortCompany = String.Empty;
            _escortName = String.Empty;
            _escortBadgeNo = String.Empty;
            _escortTelephone = String.Empty;
            _escortEmail = String.Empty;
			// NotSet makes HasAssignedScreeningStatus false and gives an empty code and
			// description until a status is assigned.
			_screeningStatus = PassengerScreenStatus.NotSet;
			_screeningRemarks = String.Empty;
			_blacklistPassengerID = Guid.Empty;
            _remarks = String.Empty;
			// The stored value is always UTC, whatever time zone the user has.
			_requestedTimestampUTC = DateTime.UtcNow;
			// When the user has a time zone, the current UTC time is converted to it and keeps its
			// time of day. For example, 23:30 UTC for a user at UTC+2 gives 01:30 on the next day.
			// Without a user or time zone, the server's local date at midnight is used instead.
			_processingDate = (ContextHelper.User != null && ContextHelper.User.TimeZone != null)
				? TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Utc), ContextHelper.User.TimeZone)
				: DateTime.Today;
            _printedBy = String.Empty;
            _printedTimestampUTC = null;
            _printCount = 0;
            _securityTransactions = new GatePassSecurityTransactions();
            _hasApiInfoChanged = false;

			// Subscribing last means only edits made after construction reach the handler.
			SubscribeToEvents();
		}

		/// <summary>
		/// Chains to the default constructor first, so all the defaults, the identifiers and the
		/// event subscription are in place before these values overwrite them.
		/// </summary>
		public GatePass(string carrierCode, string airportCode, GatePassType type, DateTime? processingDate = null)
			: this() {
            _carrierCode = carrierCode;
            _airportCode = airportCode;
            _type = type;
			// The default processing date from the chained constructor is kept unless a value is
			// supplied.
			if (processingDate.HasValue) _processingDate = processingDate;


            // This runs after _airportCode is set, because the placeholder record locator is built
            // from it. Unlike the assignments above, it goes through the property setters, and the
            // handler is already attached by then.
            if (_type != GatePassType.ScannedDocument)
                InitializeSpecializedPassRequest();
		}

		/// <summary>
		/// Each rule pairs a property name with a delegate. The DOB and Gender checks depend on the
		/// pass type, and the two telephone and two e-mail checks accept empty values.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules() {
			List<ValidationRule> validationRules = base.CreateValidationRules();
			validationRules.Add(new SimpleValidationRule("CarrierCode", "Carrier Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrier)));
			validationRules.Add(new SimpleValidationRule("AirportCode", "Airport Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidAirport)));
			validationRules.Add(new SimpleValidationRule("UID", "UID is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidUID)));
			validationRules.Add(new SimpleValidationRule("RecordLocator", "Record Locator is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRecordLocator)));
			validationRules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidLastName)));
			validationRules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFirstName)));
			validationRules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidMiddleName)));
			validationRules.Add(new SimpleValidationRule("DOB", "DOB is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDOB)));
			validationRules.Add(new SimpleValidationRule("Gender", "Gender is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidGender)));
			validationRules.Add(new SimpleValidationRule("RequesterTelephone", "Telephone invalid format", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRequesterTelephone)));
			validationRules.Add(new SimpleValidationRule("RequesterEmail", "E-mail invalid format", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRequesterEmail)));
			validationRules.Add(new SimpleValidationRule("EscortTelephone", "Telephone invalid format", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidEscortTelephone)));
			validationRules.Add(new SimpleValidationRule("EscortEmail", "E-mail invalid format", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidEscortEmail)));
			return validationRules;
		}

        public Boolean IsValidCarrier() {
            return (!String.IsNullOrEmpty(_carrierCode));
        }

        public Boolean IsValidAirport() {
            return (!String.IsNullOrEmpty(_airportCode));
        }

        public Boolean IsValidUID() {
            return (!String.IsNullOrEmpty(_uid));
        }

        public Boolean IsValidRecordLocator() {
            return (!String.IsNullOrEmpty(_recordLocator));
        }

        public Boolean IsValidLastName() {
            // One or more letters, optionally followed by more letter groups, each joined by a
            // single apostrophe, hyphen or space. For example, "O'NEIL-SMITH" matches, while
            // "SMITH2", "SMITH " and an empty string do not.
            return (System.Text.RegularExpressions.Regex.IsMatch(_lastName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$"));
        }

        public Boolean IsValidFirstName() {
            return (System.Text.RegularExpressions.Regex.IsMatch(_firstName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$"));
        }

        public Boolean IsValidMiddleName() {
            // Uses the same pattern as the other name checks, but the whole pattern is optional,
            // so an empty middle name passes.
            return (System.Text.RegularExpressions.Regex.IsMatch(_middleName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$"));
        }

		public Boolean IsValidDOB() {
			// DOB is required only on scanned-document passes. Any other type always passes this
			// check.
			if (_type == GatePassType.ScannedDocument && !_dob.HasValue) {
				return false;
			}
			return true;
		}

		public Boolean IsValidGender() {
			if (_type == GatePassType.ScannedDocument && String.IsNullOrEmpty(_gender)) {
				return false;
			}
			return true;
		}

		public Boolean IsValidTravelDocument() {
			// Passes when there is no document or its TypeID is 0. Otherwise it uses the
			// document's own IsValid result.
			return !HasTravelDocument || this.TravelDocument.TypeID == 0
					|| this.TravelDocument.IsValid;
		}

		public Boolean IsValidRequesterEmail() {
			return String.IsNullOrEmpty(_requesterEmail) || System.Text.RegularExpressions.Regex.IsMatch(_requesterEmail, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)$");
		}

		public Boolean IsValidRequesterTelephone() {
			// An optional prefix made of an optional parenthesis, an optional plus sign, digits
			// and an optional closing parenthesis, then 6 to 20 digits, hyphens, parentheses or
			// spaces. For example, "+1 555-0100" matches as "+1" followed by 9 allowed characters,
			// while "12345" is too short.
			return String.IsNullOrEmpty(_requesterTelephone) || System.Text.RegularExpressions.Regex.IsMatch(_requesterTelephone, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}

		public Boolean IsValidEscortEmail() {
			return String.IsNullOrEmpty(_escortEmail) || System.Text.RegularExpressions.Regex.IsMatch(_escortEmail, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)$");
		}

		public Boolean IsValidEscortTelephone() {
			return String.IsNullOrEmpty(_escortTelephone) || System.Text.RegularExpressions.Regex.IsMatch(_escortTelephone, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}

        public void ValidateGatePassIssuanceRequirements() {
            // Only scanned-document passes are checked. They are refused when IsClearedToBoard is
            // false, which means the board status is NoMatch, Denied or Inhibited. Other pass
            // types are never refused here.
            if (_type == GatePassType.ScannedDocument)
                if (!this.IsClearedToBoard) throw new ApplicationException("not been cleared against the Watchlists");
        }

        public Guid ID {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

		[AuditTrail]
        public String CarrierCode {
            get { return _carrierCode; }
            set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, false, 3)); }
        }

		[AuditTrail]
        public String AirportCode {
            get { return _airportCode; }
            set { ChangeProperty("AirportCode", ref _airportCode, FormatString(value, false, 3)); }
        }

		public Guid TerminalID {
			get { return _terminalID; }
			set { ChangeProperty("TerminalID", ref _terminalID, value); }
		}

		/// <summary>
		/// This setter skips ChangeProperty and does not update TerminalID, so the two values can
		/// differ.
		/// </summary>
		public Terminal Terminal {
			get { return _terminal; }
			set { _terminal = value; }
		}

		/// <summary>
		/// Returns an empty string when no Terminal object has been assigned, even if TerminalID is
		/// set.
		/// </summary>
		public String TerminalName {
			get { 
				if (_terminal == null) return String.Empty;
				return _terminal.Name;
			}
		}

		[AuditTrail]
		public GatePassType Type {
			get { return _type; }
			set { ChangeProperty("Type", ref _type, value); }
		}

		[AuditTrail]
		public String UID {
			get { return _uid; }
			set { ChangeProperty("UID", ref _uid, FormatString(value, true)); }
		}

		[AuditTrail]
		public String RecordLocator {
			get { return _recordLocator; }
			set { ChangeProperty("RecordLocator", ref _recordLocator, FormatString(value, true, 6)); }
		}

		[AuditTrail]
		public Boolean IsVerified {
			get { return _isVerified; }
			set { ChangeProperty("IsVerified", ref _isVerified, value); }
		}

		[AuditTrail]
		public String RedressNo {
            get { return _redressNo; }
            set { ChangeProperty("RedressNo", ref _redressNo, FormatString(value, true, 13)); }
        }

		[AuditTrail]
		public String TravelerNo {
			get { return _travelerNo; }
			set { ChangeProperty("TravelerNo", ref _travelerNo, FormatString(value, true, 25)); }
		}

		[AuditTrail]
		public String LastName {
            get { return _lastName; }
            set { ChangeProperty("LastName", ref _lastName, FormatString(value, true, 35)); }
        }

        [AuditTrail]
        public String FirstName {
            get { return _firstName; }
            set { ChangeProperty("FirstName", ref _firstName, FormatString(value, true, 35)); }
        }

        /// <summary>
        /// With an empty middle name, the format leaves a trailing space that Trim removes: "DOE",
        /// "JANE" and "" give "DOE, JANE". If either name is missing, only the last name is
        /// returned.
        /// </summary>
        public String FullName {
            get {
                if (!String.IsNullOrEmpty(this.LastName) && !String.IsNullOrEmpty(this.FirstName))
                    return String.Format("{0}, {1} {2}", this.LastName, this.FirstName, this.MiddleName).Trim();
                else return this.LastName;
            }
        }
	
		[AuditTrail]
        public String MiddleName {
            get { return _middleName; }
            set { ChangeProperty("MiddleName", ref _middleName, FormatString(value, true, 35)); }
        }
	
		[AuditTrail]
        public DateTime? DOB {
            get { return _dob; }
            set { ChangeProperty("DOB", ref _dob, value); }
        }

        public String Age {
            get {
                // -1 marks "no age". The result is an empty string when DOB is null or when
                // YearsDifference returns a negative value.
                var age = -1; 

                if (this.DOB != null)
                    age = Conversion.YearsDifference(this.DOB, DateTime.Today);

                return (age > -1) ? age.ToString() : String.Empty;
            }
        }

		[AuditTrail]
        public String Gender {
            get { return _gender; }
            set { ChangeProperty("Gender", ref _gender, FormatString(value, true, 1)); }
        }

        public TravelDocument TravelDocument {
            get { return _travelDocument; }
            set { ChangeProperty("TravelDocument", ref _travelDocument, value); }
        }

        public Boolean HasTravelDocument {
            get { return (this.TravelDocument != null); }
        }

		/// <summary>
		/// Builds a new one-item collection around the single travel document on every call.
		/// IsDirty and HasCoreApiInfoChanged read the document's dirty state through it.
		/// </summary>
		public TravelDocuments TravelDocuments {
			get {
				var documents = new TravelDocuments();
				documents.Add(this.TravelDocument);
				return documents;
			}
		}
	
		[AuditTrail]
        public String RequesterCompany {
            get { return _requesterCompany; }
            set { ChangeProperty("RequesterCompany", ref _requesterCompany, FormatString(value, true, 50)); }
        }

		[AuditTrail]
        public String RequestedBy {
            get { return _requestedBy; }
            set { ChangeProperty("RequestedBy", ref _requestedBy, FormatString(value, true, 100)); }
        }

		[AuditTrail]
        public String RequesterTelephone {
            get { return _requesterTelephone; }
            set { ChangeProperty("RequesterTelephone", ref _requesterTelephone, FormatString(value, false, 20)); }
        }

		[AuditTrail]
        public String RequesterEmail {
            get { return _requesterEmail; }
            set { ChangeProperty("RequesterEmail", ref _requesterEmail, FormatString(value, false, 100)); }
        }

		[AuditTrail]
        public String AccessLocation {
            get { return _accessLocation; }
            set { ChangeProperty("AccessLocation", ref _accessLocation, value); }
        }

		[AuditTrail]
        public Boolean IsOvernightWork {
            get { return _isOvernightWork; }
            set { ChangeProperty("IsOvernightWork", ref _isOvernightWork, value); }
        }

		[AuditTrail]
        public String EscortCompany {
            get { return _escortCompany; }
            set { ChangeProperty("EscortCompany", ref _escortCompany, FormatString(value, true, 50)); }
        }

		[AuditTrail]
        public String EscortName {
            get { return _escortName; }
            set { ChangeProperty("EscortName", ref _escortName, FormatString(value, true, 50)); }
        }

		[AuditTrail]
        public String EscortBadgeNo {
            get { return _escortBadgeNo; }
            set { ChangeProperty("EscortBadgeNo", ref _escortBadgeNo, FormatString(value, true, 30)); }
        }

        [AuditTrail]
        public String EscortTelephone {
            get { return _escortTelephone; }
            set { ChangeProperty("EscortTelephone", ref _escortTelephone, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public String EscortEmail {
            get { return _escortEmail; }
            set { ChangeProperty("EscortEmail", ref _escortEmail, FormatString(value, false, 100)); }
        }

		[AuditTrail]
		public Guid BlacklistPassengerID {
			get { return _blacklistPassengerID; }
			set { ChangeProperty("BlacklistPassengerID", ref _blacklistPassengerID, value); }
		}

		/// <summary>
		/// Any non-empty ID counts as a blacklist match, whether or not the screening status was
		/// changed with it.
		/// </summary>
		public Boolean IsBlacklisted {
			get { return _blacklistPassengerID != Guid.Empty; }
		}

		[AuditTrail]
		public PassengerScreenStatus ScreeningStatus {
			get { return _screeningStatus; }
			set { ChangeProperty("ScreeningStatus", ref _screeningStatus, value); }
		}

		/// <summary>
		/// NotSet, and any value other than the three listed, gives an empty description.
		/// </summary>
		public String ScreeningStatusDescription {
			get {
				var description = String.Empty;

				if (_screeningStatus == PassengerScreenStatus.Regular) description = "Regular Screening";
				else if (_screeningStatus == PassengerScreenStatus.Secondary) description = "Secondary Screening";
				else if (_screeningStatus == PassengerScreenStatus.Denied) description = "Denied Gate Pass";

				return description;
			}
		}

		public String ScreeningStatusCode {
			get {
				var code = String.Empty;

				if (_screeningStatus == PassengerScreenStatus.Regular) code = "R";
				else if (_screeningStatus == PassengerScreenStatus.Secondary) code = "S";
				else if (_screeningStatus == PassengerScreenStatus.Denied) code = "D";

				return code;
			}
		}

		/// <summary>
		/// Regular, Secondary and Denied each map to one fixed color. Every other status returns
		/// the caller's default color.
		/// </summary>
		public Color GetScreeningStatusColor(Color defaultBackColor) {
			return (ScreeningStatus == PassengerScreenStatus.Regular)
				? Color.FromArgb(80, 175, 0)
				: (ScreeningStatus == PassengerScreenStatus.Secondary)
					? Color.FromArgb(245, 125, 0)
					: (ScreeningStatus == PassengerScreenStatus.Denied)
						? Color.FromArgb(205, 65, 65)
						: defaultBackColor;
		}

		public String ScreeningRemarks {
			get { return _screeningRemarks; }
			set { ChangeProperty("ScreeningRemarks", ref _screeningRemarks, FormatString(value, false, 250)); }
		}

		public Boolean IsRegularScreeningStatus
		{
			get { return (_screeningStatus == PassengerScreenStatus.Regular); }
		}

		public Boolean IsSecondaryScreeningStatus
		{
			get { return (_screeningStatus == PassengerScreenStatus.Secondary); }
		}

		public Boolean IsDeniedScreeningStatus
		{
			get { return (_screeningStatus == PassengerScreenStatus.Denied); }
		}

		/// <summary>
		/// Secondary and Denied count as prohibitive. Regular and NotSet do not.
		/// </summary>
		public Boolean HasProhibitiveScreeningStatus
		{
			get { return (IsSecondaryScreeningStatus || IsDeniedScreeningStatus); }
		}

		public Boolean HasProhibitiveScreeningStatusWithRemarks
		{
			get { return (HasProhibitiveScreeningStatus && !String.IsNullOrEmpty(_screeningRemarks)); }
		}

		public Boolean HasScreeningRemarks
		{
			get { return (!String.IsNullOrEmpty(_screeningRemarks)); }
		}

		public Boolean HasAssignedScreeningStatus
		{
			get { return (_screeningStatus != PassengerScreenStatus.NotSet); }
		}

		[AuditTrail]
		public short PrintCount {
			get { return _printCount; }
			set { ChangeProperty("PrintCount", ref _printCount, value); }
		}

        [AuditTrail]
        public DateTime? RequestedTimestampUTC {
            get { return _requestedTimestampUTC; }
            set { ChangeProperty("RequestedTimestampUTC", ref _requestedTimestampUTC, value); }
        }

		public DateTime? ProcessingDate {
			get { return _processingDate; }
			set { ChangeProperty("ProcessingDate", ref _processingDate, value); }
		}

		/// <summary>
		/// True only for a scanned-document pass whose processing date is unset or within one day
		/// of today in either direction, and which is either not cleared to board or has changed
		/// identity data. For example, a pass dated yesterday with no transactions (NoMatch)
		/// returns true, while a cleared pass dated two days ago returns false.
		/// </summary>
		public Boolean IsValidToProcess {
			get {
				if (Type == GatePassType.ScannedDocument) {
					if (!ProcessingDate.HasValue || (Math.Abs((ProcessingDate.Value.Date - DateTime.Today.Date).Days) <= 1)) {
						return (!IsClearedToBoard || HasCoreApiInfoChanged);
					}
				}
				return false;
			}
		}

		[AuditTrail]
        public String PrintedBy
        {
            get { return _printedBy; }
            set { ChangeProperty("PrintedBy", ref _printedBy, FormatString(value, true, 100)); }
        }

        [AuditTrail]
        public DateTime? PrintedTimestampUTC {
            get { return _printedTimestampUTC; }
            set { ChangeProperty("PrintedTimestampUTC", ref _printedTimestampUTC, value); }
        }

        /// <summary>
        /// Only the printed timestamp decides this. PrintCount is not consulted.
        /// </summary>
        public Boolean IsPrinted {
            get { return _printedTimestampUTC.HasValue; }
        }

        [AuditTrail]
        public String Remarks {
            get { return _remarks; }
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false)); }
        }

		/// <summary>
		/// This setter skips ChangeProperty and accepts null. The Has* properties and most vetting
		/// checks guard against null.
		/// </summary>
		public GatePassSecurityTransactions SecurityTransactions {
            get { return _securityTransactions; }
			set { _securityTransactions = value; }
        }

		public bool HasSecurityTransactions {
			get { return (SecurityTransactions != null && SecurityTransactions.Count > 0); }
		}

		public bool HasOverridenSecurityTransactions {
			get { return (SecurityTransactions != null && SecurityTransactions.HasOverridenTransactions); }
		}

		/// <summary>
		/// A Denied screening status takes precedence, even over cleared transactions. Without
		/// transactions the result is NoMatch. Otherwise the collection's current status is used.
		/// </summary>
		public SecurityBoardStatus BoardStatus {
			get {
				if (IsDeniedScreeningStatus)
					return SecurityBoardStatus.Denied;
				else if (!HasSecurityTransactions)
					return SecurityBoardStatus.NoMatch;

				return SecurityTransactions.CurrentBoardStatus;
			}
		}

		/// <summary>
		/// Every status outside the three listed, including any added to the enum later, counts as
		/// cleared to board.
		/// </summary>
		public bool IsClearedToBoard {
			get {
				switch (BoardStatus) {
					case SecurityBoardStatus.NoMatch:
					case SecurityBoardStatus.Denied:
					case SecurityBoardStatus.Inhibited:
						return false;

					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Returns NotSet when there are no transactions. Otherwise it uses the collection's
		/// current vetting result.
		/// </summary>
		public VetResult VettingStatus {
			get {
				if (!HasSecurityTransactions)
					return VetResult.NotSet;

				return SecurityTransactions.CurrentVettingStatus;
			}
		}

		public bool IsCleared {
			get { return (VettingStatus == VetResult.Cleared); }
		}

		public bool IsSelectee {
			get { return (VettingStatus == VetResult.Selectee); }
		}

		public bool IsInhibited {
			get { return (VettingStatus == VetResult.Inhibited); }
		}

		public bool IsInsufficientData {
			get { return (VettingStatus == VetResult.Insufficient); }
		}

		/// <summary>
		/// True whenever a current iAPI transaction exists for the country, whatever its result.
		/// </summary>
		public bool IsInteractiveVetForCountry(string countryEntity) {
			return (SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.iAPI) != null);
		}

		public bool IsInteractiveVetClearedForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsInteractiveVetClearedForCountry(countryEntity));
		}

		public bool IsInteractiveVetSelecteeForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsInteractiveVetSelecteeForCountry(countryEntity));
		}

		public bool IsInteractiveVetInhibited
		{
			get { return (HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInhibited); }
		}

		public bool IsInteractiveVetInhibitedForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInhibitedForCountry(countryEntity));
		}

		public bool IsInteractiveVetInsufficientForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsInteractiveVetInsufficientForCountry(countryEntity));
		}

		/// <summary>
		/// True whenever a current Watchlists transaction exists for the country, whatever its
		/// result.
		/// </summary>
		public bool IsWatchlistVetForCountry(string countryEntity) {
			return (SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.Watchlists) != null);
		}

		public bool IsWatchlistVetClearedForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsWatchlistVetClearedForCountry(countryEntity));
		}

		public bool IsWatchlistVetSelecteeForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsWatchlistVetSelecteeForCountry(countryEntity));
		}

		public bool IsWatchlistVetInhibitedForCountry(string countryEntity) {
			return (HasSecurityTransactions && SecurityTransactions.IsWatchlistVetInhibitedForCountry(countryEntity));
		}

		/// <summary>
		/// Uses FullName, so a pass without a first name shows only the last name.
		/// </summary>
		public override string ToString() {
			return (String.Format("Carrier: {0} | Airport: {1} | Name: {2} | Request Date: {3}"
					, CarrierCode, AirportCode, FullName, Formatting.FormatDate(RequestedTimestampUTC, DateFormat.SyETA, "dd-MMM-yyyy")));
		}

		/// <summary>
		/// Dirty when either the base object or the travel document is dirty. Setting the value to
		/// false also resets the identity-change flag and the document's dirty state. Setting it to
		/// true only reaches the base.
		/// </summary>
		public override bool IsDirty {
			get { return (base.IsDirty || TravelDocuments.IsDirty); }
			set {
				if (!value) {
					_hasApiInfoChanged = false;
					TravelDocuments.IsDirty = false;
				}
				base.IsDirty = value;
			}
		}

		/// <summary>
		/// The setter changes only the flag. While the travel document is dirty, the getter still
		/// returns true after the flag is set to false.
		/// </summary>
		public bool HasCoreApiInfoChanged {
			get { return (_hasApiInfoChanged || TravelDocuments.IsDirty); }
			set { _hasApiInfoChanged = value; }
		}

		private void GatePassInfo_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			// These strings must match the names passed to ChangeProperty in the matching setters.
			// Identifiers, screening, print and requester fields do not set the flag.
			if (e.PropertyName == "IsVerified" || e.PropertyName == "RecordLocator"
					|| e.PropertyName == "RedressNo" || e.PropertyName == "TravelerNo"
					|| e.PropertyName == "LastName" || e.PropertyName == "FirstName"
					|| e.PropertyName == "MiddleName" || e.PropertyName == "DOB" ||
					e.PropertyName == "Gender") {
				_hasApiInfoChanged = true;
			}
		}

		/// <summary>
		/// Can be called again after construction. Because RecordLocator is one of the names the
		/// handler watches, it then goes through the watched setter, unlike the call in the
		/// constructor.
		/// </summary>
		public void GenerateIdentifiers() {
			UID = Encryption.GetShortGuid();
			RecordLocator = Encryption.GetUniqueKey(6, TextFormatType.AlphaNumeric, TextCasingType.Upper);
		}

		/// <summary>
		/// Copies the identity fields through their setters first, then hands the same scan to the
		/// travel document to fill its own fields.
		/// </summary>
		public void PopulateFromTravelDocumentScan(TravelDocumentScan travelDocScan) {
			LastName = travelDocScan.LastName;
            FirstName = travelDocScan.FirstName;
			MiddleName = travelDocScan.MiddleName;
			DOB = travelDocScan.DOB;
			Gender = travelDocScan.Gender;
			TravelDocument.PopulateFromTravelDocumentScan(travelDocScan);
		}

		/// <summary>
		/// The transaction receives the pass ID as it is at the time of the call. It is added to
		/// the collection, which then drives BoardStatus and VettingStatus, and it is returned to
		/// the caller.
		/// </summary>
		public GatePassSecurityTransaction SetSecurityTransaction(string countryEntity, VetSource source,
				string vettingResponseCode, string instructions) {

			var transaction = new GatePassSecurityTransaction(this.ID, countryEntity, source, vettingResponseCode, instructions);
			SecurityTransactions.AddGatePassSecurityTransaction(transaction);
			return transaction;
		}

		/// <summary>
		/// Forcing Denied makes BoardStatus report Denied, and IsClearedToBoard false, whatever the
		/// transactions say.
		/// </summary>
		public void SetBlacklistMatch(Guid blacklistPassengerID) {
			BlacklistPassengerID = blacklistPassengerID;
			ScreeningStatus = PassengerScreenStatus.Denied;
		}

		/// <summary>
		/// Resets the screening status to NotSet even if SetScreening assigned a different one
		/// after the match. Screening remarks are left as they are.
		/// </summary>
		public void ClearBlacklistMatch() {
			BlacklistPassengerID = Guid.Empty;
			ScreeningStatus = PassengerScreenStatus.NotSet;
		}

		/// <summary>
		/// Status and remarks are set together, so HasProhibitiveScreeningStatusWithRemarks
		/// reflects both in one call.
		/// </summary>
		public void SetScreening(PassengerScreenStatus status, String remarks) {
			ScreeningStatus = status;
			ScreeningRemarks = remarks;
		}

		/// <summary>
		/// Returns the object to its unscreened state, so HasAssignedScreeningStatus and
		/// HasScreeningRemarks both become false.
		/// </summary>
		public void ClearScreening() {
			ScreeningStatus = PassengerScreenStatus.NotSet;
			ScreeningRemarks = String.Empty;
		}

		/// <summary>
		/// Sets placeholder identity values for specialized pass types. The record locator is the
		/// airport code followed by "CRW", so AirportCode must already be set when this runs.
		/// </summary>
		private void InitializeSpecializedPassRequest() {
			RecordLocator = (AirportCode + "CRW");
			LastName = "MEMBER";
			FirstName = "CREW";
		}
	}
}
