/*
 * Models a crew member record: identity, personal details, two addresses, two travel documents,
 * contact data and the status of its file synchronization. The constructor hooks the object's own
 * PropertyChanged event, so edits to a fixed set of identity fields raise a private flag.
 * HasApiInfoChanged and IsDirty combine that flag or the base dirty state with the dirtiness of
 * the child addresses and travel documents. SetSyncStatus marks a record pending with no
 * timestamp, and ClearSyncStatus marks it Accepted with the current UTC time; IsSynced and
 * IsSyncedUnder24Hours then read both values.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class MasterCrewMember : BaseObject
    {
        /// <summary>
        /// Set by SubscribeToEvents so the handler is attached at most once per instance.
        /// </summary>
        private bool EventsSubscribed = false;

        #region Private Variables
        private Guid                        _id;
        private String                      _carrierCode;
        private String                      _externalID;
        private String                      _badgeNo;
        private CrewStatusOnBoard           _statusOnBoard;
        private String                      _lastName;
        private String                      _firstName;
        private String                      _middleName;
        private Nullable<DateTime>          _dob;
        private String                      _gender;
        private Int16                       _weight;
        private String                      _nationality;
        private String                      _residence;
        private Address                     _homeAddress;
        private Address                     _birthplaceAddress;
        private TravelDocument              _travelDocument1;
        private TravelDocument              _travelDocument2;
        private String                      _telephone;
        private String                      _telephone2;
        private String                      _email;
        private String                      _notes;
        private Boolean                     _isActive;
        private MasterCrewMemberSyncStatus  _fileStatus;
        private Nullable<DateTime>          _fileTimestamp;
        /// <summary>
        /// Raised by the PropertyChanged handler for identity fields; it is cleared when IsDirty is
        /// set to false or through the HasApiInfoChanged setter.
        /// </summary>
        private Boolean                     _hasApiInfoChanged;
        #endregion
        
        /// <summary>
        /// Checks and sets the flag before attaching, so repeated calls leave exactly one
        /// subscription.
        /// </summary>
        private void SubscribeToEvents()
        {
            if (EventsSubscribed)
            {
                return;
            }
            EventsSubscribed = true;

            this.PropertyChanged += MasterCrewMemberInfo_PropertyChanged;
        }

		#region Constructor
		/// <summary>
		/// The two addresses and both travel documents are created here and must stay non-null,
		/// because IsDirty, HasApiInfoChanged and IsEquals read them without null checks. The
		/// travel documents are crew-owned and numbered 1 and 2. A new member starts active with
		/// sync status NotSet.
		/// </summary>
		public MasterCrewMember()
        {
            _id                 = Guid.Empty;
            _carrierCode        = String.Empty;
            _externalID         = String.Empty;
            _badgeNo            = String.Empty;
            _statusOnBoard      = CrewStatusOnBoard.NotSet;
            _lastName           = String.Empty;
            _firstName          = String.Empty;
            _middleName         = String.Empty;
            _dob                = null;
            _gender             = String.Empty;
            _weight             = 0;
            _nationality        = String.Empty;
            _residence          = String.Empty;
            _homeAddress        = new Address();
            _birthplaceAddress  = new Address();
            _travelDocument1    = new TravelDocument(TravelDocumentOwnerType.Crew, 1);
            _travelDocument2    = new TravelDocument(TravelDocumentOwnerType.Crew, 2);
            _telephone          = String.Empty;
            _telephone2         = String.Empty;
            _email              = String.Empty;
            _notes              = String.Empty;
            _isActive           = true;
            _fileStatus         = MasterCrewMemberSyncStatus.NotSet;
            _fileTimestamp      = null;
            _hasApiInfoChanged  = false;

            // Attached last, after all defaults are in place, so setting the defaults never marks
            // API info as changed.
            SubscribeToEvents();
        }
        #endregion

		#region SimpleValidationRules
		/// <summary>
		/// Adds the three name rules to the base ones; no other field, DOB included, is validated
		/// here.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", this.IsValidLastName));
            rules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", this.IsValidFirstName));
            rules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", this.IsValidMiddleName));

            return rules;
        }

        /// <summary>
        /// Accepts only ASCII letters, in words joined by a single apostrophe, hyphen or space.
        /// "O'NEIL" and "SMITH-JONES" pass, while "O''NEIL", a trailing hyphen, digits, accented
        /// letters and an empty string fail.
        /// </summary>
        public bool IsValidLastName()
        {
            return Regex.IsMatch(_lastName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        /// <summary>
        /// Same pattern as the last name, so an empty first name is also invalid.
        /// </summary>
        public bool IsValidFirstName()
        {
            return Regex.IsMatch(_firstName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        /// <summary>
        /// The whole pattern is optional here, so an empty middle name is valid, but a non-empty
        /// one must follow the same word rules.
        /// </summary>
        public bool IsValidMiddleName()
        {
            return Regex.IsMatch(_middleName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty<Guid>("ID", ref _id, value);
            }
        }

        public String CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty<String>("CarrierCode", ref _carrierCode, this.FormatString(value, true));
            }
        }

        public String ExternalID
        {
            get
            {
                return _externalID;
            }
            set
            {
                ChangeProperty<String>("ExternalID", ref _externalID, this.FormatString(value, false, 50));
            }
        }

        public String BadgeNo
        {
            get
            {
                return _badgeNo;
            }
            set
            {
                ChangeProperty<String>("BadgeNo", ref _badgeNo, this.FormatString(value, true));
            }
        }
        
        public CrewStatusOnBoard StatusOnBoard
        {
            get
            {
                return _statusOnBoard;
            }
            set
            {
                ChangeProperty<CrewStatusOnBoard>("StatusOnBoard", ref _statusOnBoard, value);
            }
        }

        /// <summary>
        /// Gives the enum member name, or an empty string for NotSet, so ToString shows nothing
        /// rather than the word NotSet.
        /// </summary>
        public String StatusOnBoardCode
        {
            get
            {
                if (this.StatusOnBoard == CrewStatusOnBoard.NotSet)
                {
                    return String.Empty;
                }
                return this.StatusOnBoard.ToString();
            }
        }

        public String StatusOnBoardDescription
        {
            get
            {
                return this.StatusOnBoard.GetDescription();
            }
        }

        /// <summary>
        /// Only CR1 counts as cockpit crew; every other status, NotSet included, gives false.
        /// </summary>
        public Boolean IsCockpitCrew
        {
            get
            {
                return this.StatusOnBoard == CrewStatusOnBoard.CR1;
            }
        }

        public String LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                ChangeProperty<String>("LastName", ref _lastName, this.FormatString(value, true));
            }
        }

        public String FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                ChangeProperty<String>("FirstName", ref _firstName, this.FormatString(value, true));
            }
        }

        public String MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                ChangeProperty<String>("MiddleName", ref _middleName, this.FormatString(value, true));
            }
        }

        /// <summary>
        /// With both a last and a first name, builds "LAST, FIRST MIDDLE", and Trim drops the
        /// trailing space left by an empty middle name, so DOE and JOHN give "DOE, JOHN". If either
        /// name is empty, only LastName is returned, and that may itself be empty.
        /// </summary>
        public String FullName
        {
            get
            {
                if (!String.IsNullOrEmpty(this.LastName) && !String.IsNullOrEmpty(this.FirstName))
                {
                    return String.Format("{0}, {1} {2}", this.LastName, this.FirstName, this.MiddleName).Trim();
                }
                return this.LastName;
            }
        }

        public Nullable<DateTime> DOB
        {
            get
            {
                return _dob;
            }
            set
            {
                ChangeProperty<Nullable<DateTime>>("DOB", ref _dob, value);
            }
        }

        /// <summary>
        /// -1 marks no age. Without a DOB, or if YearsDifference returns a negative number, the
        /// result is an empty string; an age of zero is returned as "0".
        /// </summary>
        public String Age
        {
            get
            {
                int age = -1;
                if (this.DOB.HasValue)
                {
                    age = Conversion.YearsDifference(this.DOB, DateTime.Today);
                }

                if (age > -1)
                {
                    return age.ToString();
                }
                return String.Empty;
            }
        }

        public String Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                ChangeProperty<String>("Gender", ref _gender, this.FormatString(value, true));
            }
        }

        public Int16 Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                ChangeProperty<Int16>("Weight", ref _weight, value);
            }
        }

        public String Nationality
        {
            get
            {
                return _nationality;
            }
            set
            {
                ChangeProperty<String>("Nationality", ref _nationality, this.FormatString(value, true));
            }
        }

        public String Residence
        {
            get
            {
                return _residence;
            }
            set
            {
                ChangeProperty<String>("Residence", ref _residence, this.FormatString(value, true));
            }
        }

        public Address HomeAddress
        {
            get
            {
                return _homeAddress;
            }
            set
            {
                ChangeProperty<Address>("HomeAddress", ref _homeAddress, value);
            }
        }

        public Address BirthplaceAddress
        {
            get
            {
                return _birthplaceAddress;
            }
            set
            {
                ChangeProperty<Address>("BirthplaceAddress", ref _birthplaceAddress, value);
            }
        }

        public TravelDocument TravelDocument1
        {
            get
            {
                return _travelDocument1;
            }
            set
            {
                ChangeProperty<TravelDocument>("TravelDocument1", ref _travelDocument1, value);
            }
        }

        public TravelDocument TravelDocument2
        {
            get
            {
                return _travelDocument2;
            }
            set
            {
                ChangeProperty<TravelDocument>("TravelDocument2", ref _travelDocument2, value);
            }
        }

        /// <summary>
        /// Builds a new two-item list from the two slots on every read, so adding to or removing
        /// from the result does not change this member. IsDirty and HasApiInfoChanged read its
        /// IsDirty.
        /// </summary>
        public TravelDocuments TravelDocuments
        {
            get
            {
                TravelDocuments travelDocuments = new TravelDocuments();
                travelDocuments.Add(this.TravelDocument1);
                travelDocuments.Add(this.TravelDocument2);

                return travelDocuments;
            }
        }

        public String Telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                ChangeProperty<String>("Telephone", ref _telephone, this.FormatString(value, false, 20));
            }
        }

        public String Telephone2
        {
            get
            {
                return _telephone2;
            }
            set
            {
                ChangeProperty<String>("Telephone2", ref _telephone2, this.FormatString(value, false, 20));
            }
        }

        public String Email
        {
            get
            {
                return _email;
            }
            set
            {
                ChangeProperty<String>("Email", ref _email, this.FormatString(value, false, 100));
            }
        }

        /// <summary>
        /// True when any one of the three contact fields is non-empty.
        /// </summary>
        public Boolean HasContactDetails
        {
            get
            {
                return (!String.IsNullOrEmpty(this.Telephone) || !String.IsNullOrEmpty(this.Telephone2) || !String.IsNullOrEmpty(this.Email));
            }
        }

        public String Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                ChangeProperty<String>("Notes", ref _notes, this.FormatString(value, false, 500));
            }
        }

        public Boolean IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                ChangeProperty<Boolean>("IsActive", ref _isActive, value);
            }
        }

        public MasterCrewMemberSyncStatus FileStatus
        {
            get
            {
                return _fileStatus;
            }
            set
            {
                ChangeProperty<MasterCrewMemberSyncStatus>("FileStatus", ref _fileStatus, value);
            }
        }

        public String FileStatusCode
        {
            get
            {
                return this.FileStatus.GetDescription();
            }
        }

        public Nullable<DateTime> FileTimestamp
        {
            get
            {
                return _fileTimestamp;
            }
            set
            {
                ChangeProperty<Nullable<DateTime>>("FileTimestamp", ref _fileTimestamp, value);
            }
        }

        /// <summary>
        /// Maps the three pending statuses to the short codes add, chg and del; Accepted, NotSet
        /// and any other status give an empty string.
        /// </summary>
        public String FileStatusAction
        {
            get
            {
                switch (_fileStatus)
                {
                    case (MasterCrewMemberSyncStatus.Add):
                        return "add";
                    case (MasterCrewMemberSyncStatus.Change):
                        return "chg";
                    case (MasterCrewMemberSyncStatus.Delete):
                        return "del";
                    default:
                        return String.Empty;
                }
            }
        }

        /// <summary>
        /// Needs both Accepted status and a timestamp. Setting FileStatus to Accepted through the
        /// property alone, after SetSyncStatus has cleared the timestamp, still reads false.
        /// </summary>
        public Boolean IsSynced
        {
            get
            {
                return _fileStatus == MasterCrewMemberSyncStatus.Accepted && _fileTimestamp.HasValue;
            }
        }

        /// <summary>
        /// True while FileTimestamp plus 24 hours is still after the current UTC time, and also
        /// true when there is no timestamp. A record stamped 10:00 UTC yesterday and read at 09:00
        /// UTC today gives 10:00 today, which is later, so true; read at 11:00, it gives false. The
        /// comparison treats the stamp as UTC, as ClearSyncStatus writes it.
        /// </summary>
        public Boolean IsSyncedUnder24Hours
        {
            get
            {
                if (_fileTimestamp.HasValue)
                {
                    return DateTime.Compare(_fileTimestamp.Value.AddHours(24), DateTime.UtcNow) > 0;
                }
                return true;
            }
        }
        #endregion

        public override string ToString()
        {
            return String.Format("Status On-Board: {0} | Name: {1} | DOB: {2} | Gender: {3}", this.StatusOnBoardCode, this.FullName, Formatting.FormatDate(this.DOB, DateFormat.mmmYYYY, "dd-MMM-yyyy"), this.Gender);
        }

        public String ToAuditTrailString
        {
            get
            {
                return String.Format("Name: {0} | DOB: {1} | Gender: {2}", this.FullName, Formatting.FormatDate(this.DOB, DateFormat.mmmYYYY, "dd-MMM-yyyy"), this.Gender);
            }
        }

        /// <summary>
        /// Reads dirty when the base object, either address or the travel document list is dirty.
        /// Setting false also clears the API-change flag and the children, and base.IsDirty is set
        /// last. Setting true marks only the base object and leaves the children as they are.
        /// </summary>
        public override Boolean IsDirty
        {
            get
            {
                return (base.IsDirty || this.HomeAddress.IsDirty || this.BirthplaceAddress.IsDirty || this.TravelDocuments.IsDirty);
            }
            set
            {
                if (!value)
                {
                    this._hasApiInfoChanged = false;
                    this.HomeAddress.IsDirty = false;
                    this.BirthplaceAddress.IsDirty = false;
                    this.TravelDocuments.IsDirty = false;
                }
                base.IsDirty = value;
            }
        }

        /// <summary>
        /// Combines the private flag with the children's dirty state, so assigning false clears
        /// only the flag. The property still reads true while an address or travel document is
        /// dirty; setting IsDirty to false clears both.
        /// </summary>
        public Boolean HasApiInfoChanged
        {
            get
            {
                return (this._hasApiInfoChanged || this.HomeAddress.IsDirty || this.BirthplaceAddress.IsDirty || this.TravelDocuments.IsDirty);
            }
            set
            {
                this._hasApiInfoChanged = value;
            }
        }

        /// <summary>
        /// Only these eight identity names raise the flag. Contacts, notes, weight, carrier code,
        /// IDs, status and sync fields do not, and neither does replacing an address or travel
        /// document. The names must match the literal strings passed to ChangeProperty in the
        /// setters.
        /// </summary>
        void MasterCrewMemberInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LastName" ||
                e.PropertyName == "FirstName" ||
                e.PropertyName == "MiddleName" ||
                e.PropertyName == "DOB" ||
                e.PropertyName == "Gender" ||
                e.PropertyName == "StatusOnBoard" ||
                e.PropertyName == "Nationality" ||
                e.PropertyName == "Residence")
            {
                this._hasApiInfoChanged = true;
            }
        }

        /// <summary>
        /// Compares identity and document data, but not ID, ExternalID, BadgeNo, Weight, contacts,
        /// Notes, IsActive or the sync fields. Types must match exactly, and strings compare
        /// case-sensitively. DOB is compared by date only, so the same day at different times
        /// matches, but the result is false if either DOB is missing, even when both are.
        /// </summary>
        public Boolean IsEquals(Object obj)
        {
            if (obj == null || (this.GetType() != obj.GetType()))
            {
                return false;
            }

            MasterCrewMember masterCrewMember = (MasterCrewMember)obj;

            if (this.CarrierCode == masterCrewMember.CarrierCode &&
                this.StatusOnBoard.Equals(masterCrewMember.StatusOnBoard) &&
                this.LastName == masterCrewMember.LastName &&
                this.FirstName == masterCrewMember.FirstName &&
                this.MiddleName == masterCrewMember.MiddleName &&
                this.DOB.HasValue && masterCrewMember.DOB.HasValue && this.DOB.Value.Date.Equals(masterCrewMember.DOB.Value.Date) &&
                this.Gender == masterCrewMember.Gender &&
                this.Nationality == masterCrewMember.Nationality &&
                this.Residence == masterCrewMember.Residence &&
                this.HomeAddress.IsEquals(masterCrewMember.HomeAddress) &&
                this.BirthplaceAddress.IsEquals(masterCrewMember.BirthplaceAddress) &&
                this.TravelDocument1.IsEquals(masterCrewMember.TravelDocument1) &&
                this.TravelDocument2.IsEquals(masterCrewMember.TravelDocument2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null source is ignored. Every field except ID is copied through its property, so
        /// formatting and change handling apply as for any other assignment. The Address objects
        /// are assigned, not cloned, so afterwards both members share them.
        /// </summary>
        public void UpdateRecord(MasterCrewMember masterCrewMember)
        {
            if (masterCrewMember != null)
            {
                this.CarrierCode = masterCrewMember.CarrierCode;
                this.ExternalID = masterCrewMember.ExternalID;
                this.BadgeNo = masterCrewMember.BadgeNo;
                this.StatusOnBoard = masterCrewMember.StatusOnBoard;
                this.LastName = masterCrewMember.LastName;
                this.FirstName = masterCrewMember.FirstName;
                this.MiddleName = masterCrewMember.MiddleName;
                this.DOB = masterCrewMember.DOB;
                this.Gender = masterCrewMember.Gender;
                this.Weight = masterCrewMember.Weight;
                this.Nationality = masterCrewMember.Nationality;
                this.Residence = masterCrewMember.Residence;
                this.HomeAddress = masterCrewMember.HomeAddress;
                this.BirthplaceAddress = masterCrewMember.BirthplaceAddress;
                this.TravelDocument1 = masterCrewMember.TravelDocument1;
                this.TravelDocument2 = masterCrewMember.TravelDocument2;
                this.Telephone = masterCrewMember.Telephone;
                this.Telephone2 = masterCrewMember.Telephone2;
                this.Email = masterCrewMember.Email;
                this.Notes = masterCrewMember.Notes;
                this.IsActive = masterCrewMember.IsActive;
                this.FileStatus = masterCrewMember.FileStatus;
                this.FileTimestamp = masterCrewMember.FileTimestamp;
            }
        }

        /// <summary>
        /// Marks the record pending under the given status and drops the timestamp, so IsSynced
        /// reads false and IsSyncedUnder24Hours reads true until ClearSyncStatus runs.
        /// </summary>
        public void SetSyncStatus(MasterCrewMemberSyncStatus fileStatus)
        {
            this.FileStatus = fileStatus;
            this.FileTimestamp = null;
        }

        /// <summary>
        /// Records acceptance at the current UTC time, which IsSynced and IsSyncedUnder24Hours
        /// compare against.
        /// </summary>
        public void ClearSyncStatus()
        {
            this.FileStatus = MasterCrewMemberSyncStatus.Accepted;
            this.FileTimestamp = DateTime.UtcNow;
        }
    }
}
