/*
 * Models one crew member on a flight segment: identity, documents, addresses, contact details, and
 * the security rules and vetting transactions held against them. Most setters go through
 * ChangeProperty with a literal property name. A PropertyChanged handler wired in the constructor
 * watches name, DOB and gender to set an API-info flag, which together with address and
 * travel-document dirtiness feeds IsDirty and HasApiInfoChanged. BoardStatus and
 * BoardStatusRequirements walk the same ordered checks (deletion, APIS completeness, crew APIS on
 * the flight, each rule's watchlist vet mode) to give a status or a readable summary. The
 * per-country queries mostly defer to SecurityTransactions after first excluding deleted members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORVODEX.Shared.BOs;
using System.Text.RegularExpressions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;
using System.ComponentModel;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class CrewMember : BaseObject
    {
		
        // Properties

	    #region Fields - Private

	    private bool EventsSubscribed;
	    private System.Guid  _id;
	    private System.Guid  _flightID;
	    private byte  _flightSegmentNo;
        /// <summary>
        /// Assigned only through the Flight property's plain setter, with no change tracking; while
        /// null, IsCrewApisEnabled is false.
        /// </summary>
        private FlightSegment _flight;
        /// <summary>
        /// Copy stores the source member's ID in this field of the new instance.
        /// </summary>
        private System.Guid _mclID;
	    private string _externalID;
        private string _badgeNo;
        private CrewStatusOnBoard _statusOnBoard;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private short _weight;
        private string _nationality;
        private string _residence;
        private string _origin;
        private string _destination;
        private string _clearance;
        private Address _homeAddress;
        private bool _inTransit;
        private Address _destinationAddress;
        private Address _birthplaceAddress;
        private TravelDocument _travelDocument1;
        private TravelDocument _travelDocument2;
        private bool _apisComplete;
        private CrewMemberSecurityRules _securityRules;
        private CrewMemberSecurityTransactions _securityTransactions;
        private WatchlistMatches _watchlistMatches;
        private bool _sentOnCloseOut;
        private string _telephone;
        private string _telephone2;
        private string _email;
	    private bool _isContactTracingSent;
        private bool _isHealthCheck;
        private string _remarks;
        private bool _bp;
        private bool _isDeleted;
        private string _username;
        /// <summary>
        /// Set by CrewMemberInfo_PropertyChanged and reset when IsDirty is set to false.
        /// </summary>
        private bool _hasApiInfoChanged;

		#endregion

        
        #region Event Subscribe

        /// <summary>
        /// The flag stops the handler being attached twice, which would make it run twice for each
        /// change.
        /// </summary>
        private void SubscribeToEvents()
	    {
		    if (this.EventsSubscribed) { return;}
		    this.EventsSubscribed = true;
		    this.PropertyChanged += new PropertyChangedEventHandler(CrewMemberInfo_PropertyChanged);
	    }

		#endregion


        #region Constructor(s)

        /// <summary>
        /// Strings start empty rather than null, so the name regexes and the Equals calls in
        /// IsCitizenOrPermanentResidentOf have a value to work on. The address, travel-document,
        /// rule and transaction objects exist from the start so IsDirty and HasApiInfoChanged can
        /// read them; Flight, DOB and WatchlistMatches start null.
        /// </summary>
        public CrewMember()
        {
	        this._id  = System.Guid.Empty;
            this._flightID =  System.Guid.Empty;
            this._flightSegmentNo =  0;
            this._flight = null;
            this._mclID = System.Guid.Empty;
            this._externalID = string.Empty;
            this._badgeNo =  string.Empty;
            this._statusOnBoard = CrewStatusOnBoard.NotSet;
            this._lastName = string.Empty;
            this._firstName = string.Empty;
            this._middleName = string.Empty;
            this._dob = null;
            this._gender = string.Empty;
            this._weight = 0;
            this._nationality = string.Empty;
            this._residence = string.Empty;
            this._origin = string.Empty;
            this._destination = string.Empty;
            this._clearance = string.Empty;
            this._homeAddress = new Address();
            this._inTransit = false;
            this._destinationAddress = new Address();
            this._birthplaceAddress = new Address();
            // The second argument numbers the two document slots 1 and 2 for crew ownership.
            this._travelDocument1 = new TravelDocument(TravelDocumentOwnerType.Crew, 1);
            this._travelDocument2 = new TravelDocument(TravelDocumentOwnerType.Crew, 2);
            this._apisComplete = false;
            this._securityRules = new CrewMemberSecurityRules();
            this._securityTransactions = new CrewMemberSecurityTransactions();
            this._watchlistMatches = null;
            this._sentOnCloseOut = false;
            this._telephone = string.Empty;
            this._telephone2 = string.Empty;
            this._email = string.Empty;
            this._isContactTracingSent = false;
            this._isHealthCheck = false;
            this._remarks = string.Empty;
            this._bp = false;
            this._isDeleted = false;
            this._username = string.Empty;
            this._hasApiInfoChanged = false;

            // Fields above are assigned directly, not through the properties, and the handler is
            // attached only afterwards, so a new member starts with the API-info flag false.
            SubscribeToEvents();
		
        }

        #endregion 

        #region Business Validation

        /// <summary>
        /// Keeps the base rules and adds one rule per name field, each pairing the property name
        /// and message with the check method below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            // ValidationRules
            validationRules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", IsValidLastName));
            validationRules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", IsValidFirstName));
            validationRules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", IsValidMiddleName));
            return validationRules;
        }

        public bool IsValidLastName()
        {
            // Requires one or more ASCII letters, optionally followed by groups of a single
            // apostrophe, hyphen or space plus more letters. "O'Neil-Smith" passes; an empty
            // string, a double space, a trailing hyphen or an accented letter fails.
            return Regex.IsMatch(this._lastName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        public bool IsValidFirstName()
        {
            return Regex.IsMatch(this._firstName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        public bool IsValidMiddleName()
        {
            // Same pattern but wrapped as optional, so an empty middle name is valid while first
            // and last names must be non-empty.
            return Regex.IsMatch(this._middleName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
        }

        #endregion

        #region Public Properties

        public System.Guid ID
        {
            get { return this._id ; }
            set
            {
                this.ChangeProperty<System.Guid>("ID", ref this._id ,value);
            }
        }

        public System.Guid FlightID
        {
            get { return this._flightID ; }
            set
            {
                this.ChangeProperty<System.Guid>("FlightID", ref this._flightID ,value);
            }
        }

        public byte FlightSegmentNo
        {
            get { return this._flightSegmentNo ; }
            set
            {
                this.ChangeProperty<byte>("FlightSegmentNo", ref this._flightSegmentNo ,value);
            }
        }

        /// <summary>
        /// Plain assignment: no property name goes through ChangeProperty, unlike the tracked
        /// properties.
        /// </summary>
        public FlightSegment Flight
        {
            get { return this._flight; }
            set { this._flight = value; }
        }

        public System.Guid MclID
        {
            get { return this._mclID; }
            set
            {
                this.ChangeProperty<System.Guid>("MclID", ref this._mclID, value);
            }
        }

        public string ExternalID
        {
            get { return this._externalID; }
            set
            {
                this.ChangeProperty<string>("ExternalID", ref this._externalID, this.FormatString(value, false, 50));
            }
        }

        public string BadgeNo
        {
            get { return this._badgeNo ; }
            set
            {
                this.ChangeProperty<string>("BadgeNo", ref this._badgeNo ,this.FormatString(value, true ));
            }
        }

        public CrewStatusOnBoard StatusOnBoard
        {
            get { return this._statusOnBoard; }
            set
            {
                this.ChangeProperty<CrewStatusOnBoard>("StatusOnBoard", ref this._statusOnBoard, value);
            }
        }

        /// <summary>
        /// NotSet maps to an empty string; any other value gives the enum member's name.
        /// </summary>
        public string StatusOnBoardCode 
        {
            get 
            {
                if (this.StatusOnBoard == CrewStatusOnBoard.NotSet) { return string.Empty; }
                return this.StatusOnBoard.ToString();
            }
        }

        public string StatusOnBoardDescription
        {
            get
            {
                return this.StatusOnBoard.GetDescription();
            }
        }

        /// <summary>
        /// Only the CR1 status counts; every other status, including NotSet, gives false.
        /// </summary>
        public bool IsCockpitCrew
        {
            get { return this.StatusOnBoard == CrewStatusOnBoard.CR1; }
        }

        public string LastName
        {
            get { return this._lastName ; }
            set
            {
                this.ChangeProperty<string>("LastName", ref this._lastName ,this.FormatString(value, true ));
            }
        }

        public string FirstName
        {
            get { return this._firstName ; }
            set
            {
                this.ChangeProperty<string>("FirstName", ref this._firstName ,this.FormatString(value, true ));
            }
        }

        public string MiddleName
        {
            get { return this._middleName ; }
            set
            {
                this.ChangeProperty<string>("MiddleName", ref this._middleName ,this.FormatString(value, true ));
            }
        }

        /// <summary>
        /// With LastName "Doe", FirstName "John" and an empty MiddleName, the format gives "Doe,
        /// John " and Trim removes the trailing space. If either last or first name is empty, only
        /// LastName is returned.
        /// </summary>
        public string FullName
        {
            get 
            {
                if (!string.IsNullOrEmpty(this.LastName) && !string.IsNullOrEmpty(this.FirstName))
                {
                    return string.Format("{0}, {1} {2}", this.LastName, this.FirstName, this.MiddleName).Trim();
                }
                return this.LastName;
            }
        }

        public DateTime? DOB
        {
            get { return this._dob ; }
            set
            {
                this.ChangeProperty<DateTime?>("DOB", ref this._dob ,value);
            }
        }

        /// <summary>
        /// Starts at -1 so a missing DOB, or any helper result below zero, gives an empty string
        /// instead of a number.
        /// </summary>
        public string Age
        {
            get 
            {
                int age = -1;

                if (this.DOB.HasValue)
                {
                    age = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }

                if (age > -1)
                {
                    return age.ToString();
                }

                return string.Empty;
            }
        }

        public string Gender
        {
            get { return this._gender ; }
            set
            {
                this.ChangeProperty<string>("Gender", ref this._gender ,this.FormatString(value, true ));
            }
        }

        public short Weight
        {
            get { return this._weight ; }
            set
            {
                this.ChangeProperty<short>("Weight", ref this._weight ,value);
            }
        }

        public string Nationality
        {
            get { return this._nationality ; }
            set
            {
                this.ChangeProperty<string>("Nationality", ref this._nationality ,this.FormatString(value, true ));
            }
        }

        public string Residence
        {
            get { return this._residence ; }
            set
            {
                this.ChangeProperty<string>("Residence", ref this._residence ,this.FormatString(value, true ));
            }
        }

        public string Origin
        {
            get { return this._origin ; }
            set
            {
                this.ChangeProperty<string>("Origin", ref this._origin ,this.FormatString(value, true ));
            }
        }

        public string Destination
        {
            get { return this._destination; }
            set
            {
                this.ChangeProperty<string>("Destination", ref this._destination, this.FormatString(value, true ));
            }
        }

        public string Clearance
        {
            get { return this._clearance ; }
            set
            {
                this.ChangeProperty<string>("Clearance", ref this._clearance ,this.FormatString(value, true ));
            }
        }

        public Address HomeAddress
        {
            get { return this._homeAddress; }
            set
            {
                this.ChangeProperty<Address>("HomeAddress", ref this._homeAddress, value);
            }
        }

        public bool InTransit
        {
            get { return this._inTransit; }
            set { this.ChangeProperty<bool>("InTransit", ref this._inTransit, value); }
        }

        public Address DestinationAddress
        {
            get { return this._destinationAddress; }
            set
            {
                this.ChangeProperty<Address>("DestinationAddress", ref this._destinationAddress, value);
            }
        }

        /// <summary>
        /// True only for a member not deleted whose own origin and the given flight origin are both
        /// non-empty and differ by an ordinal, case-sensitive comparison. For example, origin "ABC"
        /// against "XYZ" is true, and "ABC" against "abc" is also true.
        /// </summary>
        public bool IsTransit(string flightOrigin)
        {
            return !this._isDeleted && !string.IsNullOrEmpty(this._origin) && this._origin != flightOrigin && !string.IsNullOrEmpty(flightOrigin);
        }

        public Address BirthplaceAddress
        {
            get { return this._birthplaceAddress; }
            set
            {
                this.ChangeProperty<Address>("BirthplaceAddress", ref this._birthplaceAddress, value);
            }
        }

        public TravelDocument TravelDocument1
        {
            get { return this._travelDocument1; }
            set
            {
                this.ChangeProperty<TravelDocument>("TravelDocument1", ref this._travelDocument1, value);
            }
        }

        public TravelDocument TravelDocument2
        {
            get { return this._travelDocument2; }
            set
            {
                this.ChangeProperty<TravelDocument>("TravelDocument2", ref this._travelDocument2, value);
            }
        }

        /// <summary>
        /// A new collection is built from the two document fields on every read, so anything added
        /// to or removed from the returned collection is not kept.
        /// </summary>
        public TravelDocuments TravelDocuments
        {
            get 
            {
                TravelDocuments tds = new TravelDocuments();
                tds.Add(this.TravelDocument1);
                tds.Add(this.TravelDocument2);
                return tds;
            }
            
        }

        public bool ApisComplete
        {
            get { return this._apisComplete ; }
            set
            {
                this.ChangeProperty<bool>("ApisComplete", ref this._apisComplete ,value);
            }
        }

        /// <summary>
        /// Assigned directly without change tracking and may be set to null; HasSecurityRules
        /// guards against that.
        /// </summary>
        public CrewMemberSecurityRules SecurityRules
        {
            get { return this._securityRules ; }
            set
            {
                this._securityRules = value ;
            }
        }

        public CrewMemberSecurityTransactions SecurityTransactions
        {
            get { return this._securityTransactions ; }
            set
            {
                this._securityTransactions = value ;
            }
        }

        public WatchlistMatches WatchlistMatches
        {
            get { return this._watchlistMatches; }
            set
            {
                this._watchlistMatches = value;
            }
        }

        public bool SentOnCloseOut
        {
            get { return this._sentOnCloseOut ; }
            set
            {
                this.ChangeProperty<bool>("SentOnCloseOut", ref this._sentOnCloseOut ,value);
            }
        }

        public string Telephone
        {
            get { return this._telephone; }
            set
            {
                this.ChangeProperty<string>("Telephone", ref this._telephone, this.FormatString(value, false, 20));
            }
        }

        public string Telephone2
        {
            get { return this._telephone2; }
            set
            {
                this.ChangeProperty<string>("Telephone2", ref this._telephone2, this.FormatString(value, false, 20));
            }
        }

        public string Email
        {
            get { return this._email; }
            set
            {
                this.ChangeProperty<string>("Email", ref this._email, this.FormatString(value, false, 100));
            }
        }

        /// <summary>
        /// True when at least one of the two telephones or the email is non-empty.
        /// </summary>
        public bool HasContactDetails
        {
            get 
            {
                return (!string.IsNullOrEmpty(this.Telephone) || !string.IsNullOrEmpty(this.Telephone2) || !string.IsNullOrEmpty(this.Email));
            }
            
        }

		public bool IsContactTracingSent
		{
		    get { return this._isContactTracingSent; }
		    set
		    {
		        this.ChangeProperty<bool>("IsContactTracingSent", ref this._isContactTracingSent, value);
		    }
		}

        public bool IsHealthCheck
        {
            get { return this._isHealthCheck; }
            set
            {
                this.ChangeProperty<bool>("IsHealthCheck", ref this._isHealthCheck, value);
            }
        }

        public string Remarks
        {
            get { return this._remarks; }
            set
            {
                this.ChangeProperty<string>("Remarks", ref _remarks, this.FormatString(value, false, 500));
            }
        }

        public bool BP
        {
            get { return this._bp ; }
            set
            {
                this.ChangeProperty<bool>("BP", ref this._bp ,value);
            }
        }

        public bool IsDeleted
        {
            get { return this._isDeleted ; }
            set
            {
                this.ChangeProperty<bool>("IsDeleted", ref this._isDeleted ,value);
            }
        }

        public string Username
        {
            get { return this._username; }
            set
            {
                this.ChangeProperty<string>("Username", ref this._username ,this.FormatString(value));
            }
        }

        // Read-only properties

        public bool IsCrewApisEnabled
        {
            // Checks the field for null before reading the flight's setting, so a member with no
            // flight reports false.
            get { return this._flight != null && this.Flight.IsCrewApisEnabled; }
        }

        public bool HasSecurityRules
        {
            get { return this.SecurityRules != null && this.SecurityRules.Count > 0; }
        }

        public bool HasSecurityTransactions
        {
            get { return this.SecurityTransactions != null && this.SecurityTransactions.Count > 0; }
        }

        public bool HasOverridenSecurityTransactions
        {
            get { return this.SecurityTransactions != null && this.SecurityTransactions.HasOverridenTransactions; }
        }

        /// <summary>
        /// Checks run in a fixed order and the first decisive one wins. Deleted gives NotSet, and
        /// incomplete APIS gives Denied. Crew APIS off, no rules, or no clearance requirement gives
        /// Cleared. No transactions then gives Denied. After the per-rule checks pass, the result
        /// is the transactions' CurrentBoardStatus. Moving the Cleared shortcut ahead of the APIS
        /// check would let incomplete members board.
        /// </summary>
        public SecurityBoardStatus BoardStatus
        {
            // Only rules needing close-out clearance are checked. WATCHLIST mode denies without a
            // watchlist vet for the rule's country. INTERACTIVE_AND_WATCHLIST mode tests for a
            // watchlist vet only when the database settings report an interactive comms outage for
            // that country and no interactive vet exists; otherwise it adds no check here. Any
            // other mode adds no check.
            get
            {
                // Check if Crew Member is Deleted
                if (this.IsDeleted) { return SecurityBoardStatus.NotSet; }

                // Check if APIS complete
                if (!this.ApisComplete) { return SecurityBoardStatus.Denied; }

                // If FlightCrewAPIS not enabled or has no Security Rules then Clear for Travel
                if (!this.IsCrewApisEnabled || !this.HasSecurityRules || !this.SecurityRules.HasSecurityClearanceRequirement) { return SecurityBoardStatus.Cleared; }

                // Check if Security Transactions exist
                if (!this.HasSecurityTransactions) { return SecurityBoardStatus.Denied; }

                // Check to see if the crew member has security clearance against each security rule
                foreach (CrewMemberSecurityRule rule in this.SecurityRules)
                {
                    // Crew member is required to have security clearance against this destination country
                    if (rule.IsSecurityClearanceForCloseOutRequired)
                    {
                        // Check if WLV and IVS are enabled
                        if (rule.WatchlistVetMode == WatchlistVetMode.WATCHLIST)
                        {
                            // Flight settings require WLV only
                            // Check if crew member has Watchlist Vet transactions for the destination
                            if (!this.SecurityTransactions.HasWatchlistVetTransactionsForCountry(rule.CountryEntity))
                            {
                                // Does not have WLV or IVS Vet done against security rule country and flight settings for interactive comms status does not permit this
                                return SecurityBoardStatus.Denied;
                            }
                        }
                        else if (rule.WatchlistVetMode == WatchlistVetMode.INTERACTIVE_AND_WATCHLIST)
                        {
                            // If Both WLV and IVS are required. Check to see if flight settings has outage on Interactive Comms and if crew has Interactive Response.. if there
                            // is a comms outage then it should be enough that there are Watchlist Vets done against the security rule country
                            if (ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(rule.CountryEntity) && !this.SecurityTransactions.HasInteractiveVetTransactionsForCountry(rule.CountryEntity))
                            {
                                // Check if crew member has Watchlist Vet transactions for the destination
                                if (!this.SecurityTransactions.HasWatchlistVetTransactionsForCountry(rule.CountryEntity))
                                {
                                    // Does not have WLV or IVS Vet done against security rule country and flight settings for interactive comms status does not permit this
                                    return SecurityBoardStatus.Denied;
                                }
                            }
                        }
                    } 
                }

                // Check for Board status
                return this.SecurityTransactions.CurrentBoardStatus;
            }
        }

        /// <summary>
        /// Builds a multi-line summary by following the same checks as BoardStatus. Unlike
        /// BoardStatus, it does not stop at the first failure: it appends one line per unmet
        /// requirement, so several countries can be listed.
        /// </summary>
        public string BoardStatusRequirements
        {
            get
            {
                StringBuilder sbSummary = new StringBuilder();
                // Cleared by any failed check; a final status line is added only while this stays
                // true.
                Boolean securityRequirementsMet = true;

                // A deleted member gets an empty summary rather than any text.
                if (this.IsDeleted) { return string.Empty; }
                if (!this.ApisComplete) 
                { 
                    sbSummary.AppendLine("Doesn't have complete API/APP data");
                    securityRequirementsMet = false;
                }

                // If FlightCrewAPIS not enabled or has no Security Rules then Clear for Travel
                if (this.IsCrewApisEnabled && this.HasSecurityRules && this.SecurityRules.HasSecurityClearanceRequirement)
                {
                    foreach (CrewMemberSecurityRule rule in this.SecurityRules)
                    {
                        // Crew member is required to have security clearance against this destination country
                        if (rule.IsSecurityClearanceForCloseOutRequired)
                        {
                            // Check if WLV and IVS are enabled
                            if (rule.WatchlistVetMode == WatchlistVetMode.WATCHLIST)
                            {
                                // Flight settings require WLV only
                                // Check if crew member has Watchlist Vet transactions for the destination
                                if (!this.SecurityTransactions.HasWatchlistVetTransactionsForCountry(rule.CountryEntity))
                                {
                                    // Does not have WLV or IVS Vet done against security rule country and flight settings for interactive comms status does not permit this
                                    sbSummary.AppendLine(string.Format("Has not been cleared against '{0}' Watchlists", rule.CountryEntity));
                                    // Marking the failure here suppresses the final status line
                                    // while the loop goes on checking the remaining rules.
                                    securityRequirementsMet = false;
                                }
                            }
                            else if (rule.WatchlistVetMode == WatchlistVetMode.INTERACTIVE_AND_WATCHLIST)
                            {
                                // If Both WLV and IVS are required. Check to see if flight settings has outage on Interactive Comms and if crew has Interactive Response.. if there
                                // is a comms outage then it should be enough that there are Watchlist Vets done against the security rule country
                                if (ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(rule.CountryEntity) && !this.SecurityTransactions.HasInteractiveVetTransactionsForCountry(rule.CountryEntity))
                                {
                                    // Check if crew member has Watchlist Vet transactions for the destination
                                    if (!this.SecurityTransactions.HasWatchlistVetTransactionsForCountry(rule.CountryEntity))
                                    {
                                        // Does not have WLV or IVS Vet done against security rule country and flight settings for interactive comms status does not permit this
                                        sbSummary.AppendLine(string.Format("Has not been cleared against '{0}' Watchlists", rule.CountryEntity));
                                        securityRequirementsMet = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // Only Cleared, SPECIAL_INSTRUCTION and Denied add a line; any other current
                // status leaves the summary with no closing line.
                if (securityRequirementsMet)
                {
                    if (this.SecurityTransactions.CurrentBoardStatus == SecurityBoardStatus.Cleared)
                    {
                        sbSummary.AppendLine("Cleared to Board");
                    }
                    else if (this.SecurityTransactions.CurrentBoardStatus == SecurityBoardStatus.SPECIAL_INSTRUCTION)
                    {
                        sbSummary.AppendLine("Cleared to Board but additional actions may need to be taken");
                    }
                    else if (this.SecurityTransactions.CurrentBoardStatus == SecurityBoardStatus.Denied)
                    {
                        sbSummary.AppendLine("Has 'Do Not Board' vetting or travel document validation response");
                    }
                }

                return sbSummary.ToString();
            }
        }

        public Boolean IsClearedToBoard
        {
            get
            {
                // Only Denied and NotSet block boarding; every other status, SPECIAL_INSTRUCTION
                // included, counts as cleared.
                switch (this.BoardStatus)
                {
                    case SecurityBoardStatus.Denied:
                    case SecurityBoardStatus.NotSet:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// NotSet for a deleted member or one with no transactions; otherwise the transactions'
        /// current vetting status.
        /// </summary>
        public VetResult VettingStatus
        {
            get
            {
                if (this.IsDeleted || !this.HasSecurityTransactions) { return VetResult.NotSet; }
                return this.SecurityTransactions.CurrentVettingStatus;
            }
        }

        /// <summary>
        /// True when the transactions hold a current set for the entity; deletion is not checked
        /// here.
        /// </summary>
        public Boolean HasVettingStatusForCountry(string countryEntity)
        {
            return (this.SecurityTransactions.GetCurrentTransactions(countryEntity) != null);
        }

        /// <summary>
        /// Reads VettingStatus, so a deleted member or one without transactions gets NotSet and
        /// therefore false.
        /// </summary>
        public Boolean IsClearedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.VettingStatus == VetResult.Cleared);
        }

        public Boolean IsSelecteeForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.VettingStatus == VetResult.Selectee);
        }

        public Boolean IsInhibitedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.VettingStatus == VetResult.Inhibited);
        }

        public Boolean IsInsufficientDataForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.VettingStatus == VetResult.Insufficient);
        }

        /// <summary>
        /// True when a current transaction from the iAPI source exists for the entity and the
        /// member is not deleted.
        /// </summary>
        public Boolean IsInteractiveVetForCountry(string countryEntity)
        {
            return (!this.IsDeleted && (this.SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.iAPI) != null));
        }

        public Boolean IsInteractiveVetClearedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsInteractiveVetClearedForCountry(countryEntity));
        }

        public Boolean IsInteractiveVetSelecteeForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsInteractiveVetSelecteeForCountry(countryEntity));
        }

        public Boolean IsInteractiveVetInhibitedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsInteractiveVetInhibitedForCountry(countryEntity));
        }

        public Boolean IsInteractiveVetInsufficientForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsInteractiveVetInsufficientForCountry(countryEntity));
        }

        /// <summary>
        /// Same test as the interactive one above, but for the Watchlists source.
        /// </summary>
        public Boolean IsWatchlistVetForCountry(string countryEntity)
        {
            return (!this.IsDeleted && (this.SecurityTransactions.GetCurrentTransaction(countryEntity, VetSource.Watchlists) != null));
        }

        public Boolean IsWatchlistVetClearedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsWatchlistVetClearedForCountry(countryEntity));
        }

        public Boolean IsWatchlistVetSelecteeForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsWatchlistVetSelecteeForCountry(countryEntity));
        }

        public Boolean IsWatchlistVetInhibitedForCountry(string countryEntity)
        {
            return (!this.IsDeleted && this.HasSecurityTransactions && this.SecurityTransactions.IsWatchlistVetInhibitedForCountry(countryEntity));
        }

        /// <summary>
        /// Stays false for a deleted member or one without transactions; otherwise asks the
        /// transactions for a current match on entity, source and result together.
        /// </summary>
        public bool HasVetStatus(string countryEntity, VetSource source, VetResult status)
        {
            bool hasStatus = false;

            if (!IsDeleted && this.HasSecurityTransactions)
            {
                hasStatus = this.SecurityTransactions.HasCurrentTransaction(countryEntity, source, status);
            }

            return hasStatus;
        }

		#endregion Public Properties

        #region Public Methods

        public string ToAuditTrailString
        {
            get
            {
                // DOB goes through the shared date formatter, so a null DOB is handled there
                // rather than here.
                return string.Format("Badge No: {0} | Name: {1} | DOB: {2} | Gender: {3}", this.BadgeNo, this.FullName, Formatting.FormatDate(this.DOB, DateFormat.DayMonthYearString, "dd-MMM-yyyy"), this.Gender);
            }
        }

        /// <summary>
        /// Reading combines the base flag with the dirtiness of the home address, destination
        /// address and travel documents, so a child change makes the member dirty.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || this.HomeAddress.IsDirty || this.DestinationAddress.IsDirty || this.TravelDocuments.IsDirty;
            }
            set
            {
                // Clearing resets the API-info flag and each child's flag before the base flag;
                // setting true only touches the base.
                if (!value)
                {
                    this._hasApiInfoChanged = false;
                    this.HomeAddress.IsDirty = false;
                    this.DestinationAddress.IsDirty = false;
                    this.TravelDocuments.IsDirty = false;
                }
                base.IsDirty = value;
            }
        }

        /// <summary>
        /// True when the handler flagged a name, DOB or gender change, or when the home address,
        /// destination address or travel documents are dirty.
        /// </summary>
        public Boolean HasApiInfoChanged
        {
            get { return this._hasApiInfoChanged || this.HomeAddress.IsDirty || this.DestinationAddress.IsDirty || this.TravelDocuments.IsDirty; }
            set
            {
                this._hasApiInfoChanged = value;
            }
        }

        private void CrewMemberInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these five property names set the flag, and they must match the literal names
            // passed to ChangeProperty in the setters.
            if (e.PropertyName == "LastName" || e.PropertyName == "FirstName" || e.PropertyName == "MiddleName" || e.PropertyName == "DOB" || e.PropertyName == "Gender")
            {
                this._hasApiInfoChanged = true;
            }
        }

        /// <summary>
        /// Builds a new member from this one's identity and document data. The source ID goes into
        /// MclID, and the new instance's own ID stays empty. Origin, destination, destination
        /// address, telephones, remarks, flight and all security data are not copied.
        /// </summary>
        public CrewMember Copy()
        {
            CrewMember cmNew = new CrewMember
            {
                MclID = this.ID,
                BadgeNo = this.BadgeNo,
                StatusOnBoard = this.StatusOnBoard,
                LastName = this.LastName,
                FirstName = this.FirstName,
                MiddleName = this.MiddleName,
                DOB = this.DOB,
                Gender = this.Gender,
                Weight = this.Weight,
                Nationality = this.Nationality,
                Residence = this.Residence,
            };

            // CopyFrom fills the child objects the new constructor created, rather than sharing
            // this member's instances.
            cmNew.HomeAddress.CopyFrom(this.HomeAddress);
            cmNew.BirthplaceAddress.CopyFrom(this.BirthplaceAddress);
            cmNew.TravelDocument1.CopyFrom(this.TravelDocument1);
            cmNew.TravelDocument2.CopyFrom(this.TravelDocument2);
            cmNew.Email = this.Email;
            return cmNew;
        }

        /// <summary>
        /// Goes through the setters so the change is tracked; with Origin empty, IsTransit returns
        /// false.
        /// </summary>
        public void RemoveRouting()
        {
            this.Origin = string.Empty;
            this.Destination = string.Empty;
        }

        /// <summary>
        /// Transactions are cleared before the flag is set, so the member ends with no vetting
        /// history and the deleted checks return NotSet or false.
        /// </summary>
        public void MarkDeleted()
        {
            this.ClearSecurityTransactions();
            this.IsDeleted = true;
        }

        /// <summary>
        /// Uses this member's ID, so ID should be assigned before a transaction is recorded. The
        /// two trailing codes default to empty strings.
        /// </summary>
        public CrewMemberSecurityTransaction SetSecurityTransaction(string countryEntity, VetSource source, string vettingResponseCode, string travelDocResponseCode = "", string instructions = "")
        {
            CrewMemberSecurityTransaction csTransaction = new CrewMemberSecurityTransaction(this.ID, countryEntity, source, vettingResponseCode, travelDocResponseCode, instructions);
            this.SecurityTransactions.AddCrewMemberSecurityTransaction(csTransaction);
            return csTransaction;
        }

        public void ClearSecurityTransactions()
        {
            this.SecurityTransactions.Clear();
        }

        /// <summary>
        /// Compares nationality and residence to the code case-insensitively. If neither matches,
        /// it checks whether document 1, and then document 2, is a residency document issued by
        /// that country. For example, Nationality "ABC" with code "abc" gives true at once.
        /// </summary>
        public Boolean IsCitizenOrPermanentResidentOf(string countryCode)
        {
	        bool isCitizen = false;
            string tdDesc = string.Empty;

	        if (this.Nationality.Equals(countryCode, StringComparison.OrdinalIgnoreCase) || this.Residence.Equals(countryCode, StringComparison.OrdinalIgnoreCase))
	        {
		        isCitizen = true;
	        }
	        else
	        {
		        // Check if the TD1 is Permanent Residency
                tdDesc = TravelDocumentType.GetTravelDocumentCodeByID(this.TravelDocument1.TypeID);
		        // A blank type code from the lookup fails the test before the residency and
		        // issuing-country checks run.
		        isCitizen = (!string.IsNullOrEmpty(tdDesc) && TravelDocumentType.IsResidencyTravelDocument(tdDesc) && this.TravelDocument1.DocIssue.Equals(countryCode, StringComparison.OrdinalIgnoreCase));

                // Check if the TD2 is Permanent Residency
                if (!isCitizen)
                {
                    tdDesc = TravelDocumentType.GetTravelDocumentCodeByID(this.TravelDocument2.TypeID);
                    isCitizen = (!string.IsNullOrEmpty(tdDesc) && TravelDocumentType.IsResidencyTravelDocument(tdDesc) && this.TravelDocument2.DocIssue.Equals(countryCode, StringComparison.OrdinalIgnoreCase));
                }
	        }
            return isCitizen;
        }

        #endregion
    }
}
