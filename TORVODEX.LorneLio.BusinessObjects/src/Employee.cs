/*
 * Holds one employee's identity, contact and travel-document details, and formats string input
 * through FormatString and CleanString before storing it. The constructor subscribes to the
 * object's own PropertyChanged event. Whenever a name, DOB, gender, nationality or residence
 * property raises a change, _hasApiInfoChanged is set. Dirty state and HasApiInfoChanged also take
 * in the nested addresses and travel documents. Sync state is kept as a status plus a timestamp.
 * SetSyncStatus marks a pending action and clears the timestamp, and ClearSyncStatus returns the
 * status to NotSet and stamps the current UTC time. IsEquals compares identity and personal
 * details, while UpdateRecord copies another employee's values in through the property setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Employee : BaseObject
    {
        /// <summary>
        /// Guards SubscribeToEvents so the handler is attached at most once per instance.
        /// </summary>
        private bool EventsSubscribed = false;

        #region Private Fields

        private Guid _id;
        private string _carrierCode;
        private string _externalID;
        private string _uid;
        private string _badgeNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private string _nationality;
        private string _residence;
        private Address _homeAddress;
        private Address _birthplaceAddress;
        private TravelDocument _travelDocument1;
        private TravelDocument _travelDocument2;
        private string _telephone;
        private string _telephone2;
        private string _email;
        private string _remarks;
        private bool _isActive;
        private EmployeeSyncStatus _syncStatus;
        private DateTime? _syncTimestampUTC;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        /// <summary>
        /// Set by EmployeeInfo_PropertyChanged and cleared only when IsDirty is set to false.
        /// </summary>
        private bool _hasApiInfoChanged;

        #endregion

        #region Events

        /// <summary>
        /// The event handler is attached once per instance because the flag is checked first.
        /// Without the guard, repeated calls would attach the same handler again.
        /// </summary>
        private void SubscribeToEvents()
        {
            if (EventsSubscribed) { return; }

            EventsSubscribed = true;

            PropertyChanged += new PropertyChangedEventHandler(this.EmployeeInfo_PropertyChanged);
        }

        #endregion

        #region Constructors

        public Employee()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _externalID = string.Empty;
            _uid = string.Empty;
            _badgeNo = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = null;
            _gender = string.Empty;
            _nationality = string.Empty;
            _residence = string.Empty;
            _homeAddress = new Address();
            _birthplaceAddress = new Address();
            // The two travel documents are numbered 1 and 2 and are owned by an Employee.
            _travelDocument1 = new TravelDocument(TravelDocumentOwnerType.Employee, 1);
            _travelDocument2 = new TravelDocument(TravelDocumentOwnerType.Employee, 2);
            _telephone = string.Empty;
            _telephone2 = string.Empty;
            _email = string.Empty;
            _remarks = string.Empty;
            // New employees start active. Every other value starts empty, null or NotSet.
            _isActive = true;
            _syncStatus = EmployeeSyncStatus.NotSet;
            _syncTimestampUTC = null;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
            _hasApiInfoChanged = false;

            // Subscribing comes after all fields are set, so the defaults above do not raise
            // changes through the handler.
            SubscribeToEvents();
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Only the three name rules are added here. Other fields rely on the formatting in their
        /// setters.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", IsValidLastName));
            rules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", IsValidFirstName));
            rules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", IsValidMiddleName));
            return rules;
        }

        #endregion

        #region Validation Methods
        public bool IsValidLastName()
        {
            // The name must be letters, optionally joined by a single apostrophe, hyphen or space,
            // with letters after each one. "O'Neil" and "Mary-Ann" pass, while "" and "Ann-" fail.
            return Regex.IsMatch(_lastName ?? string.Empty, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        public bool IsValidFirstName()
        {
            return Regex.IsMatch(_firstName ?? string.Empty, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        public bool IsValidMiddleName()
        {
            // The whole pattern is optional, so an empty or null middle name passes, unlike the
            // first and last names.
            return Regex.IsMatch(_middleName ?? string.Empty, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get => _id;
            set => ChangeProperty("ID", ref _id, value);
        }
        [AuditTrail]
        public string CarrierCode
        {
            get => _carrierCode;
            // The value passes through FormatString with emptyStringIsNull set to true and no
            // maxLength argument.
            set => ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, emptyStringIsNull: true));
        }
        [AuditTrail]
        public string ExternalID
        {
            get => _externalID;
            set => ChangeProperty("ExternalID", ref _externalID, FormatString(value, emptyStringIsNull: false, maxLength: 50));
        }
        [AuditTrail]
        public string UID
        {
            get => _uid;
            // The value is cleaned to alphanumeric characters first, then formatted with a
            // 25-character limit.
            set => ChangeProperty("UID", ref _uid, FormatString(StringExtension.CleanString(value, DataElementType.AlphaNumeric), emptyStringIsNull: true, maxLength: 25));
        }
        [AuditTrail]
        public string BadgeNo
        {
            get => _badgeNo;
            set => ChangeProperty("BadgeNo", ref _badgeNo, FormatString(StringExtension.CleanString(value, DataElementType.AlphaNumeric), emptyStringIsNull: true, maxLength: 20));
        }
        [AuditTrail]
        public string LastName
        {
            get => _lastName;
            set => ChangeProperty("LastName", ref _lastName, FormatString(StringExtension.CleanString(value, DataElementType.Name), emptyStringIsNull: true, maxLength: 35));
        }
        [AuditTrail]
        public string FirstName
        {
            get => _firstName;
            set => ChangeProperty("FirstName", ref _firstName, FormatString(StringExtension.CleanString(value, DataElementType.Name), emptyStringIsNull: true, maxLength: 35));
        }
        [AuditTrail]
        public string MiddleName
        {
            get => _middleName;
            set => ChangeProperty("MiddleName", ref _middleName, FormatString(StringExtension.CleanString(value, DataElementType.Name), emptyStringIsNull: true, maxLength: 35));
        }

        /// <summary>
        /// With LastName "Smith", FirstName "John" and an empty MiddleName, the result is "Smith,
        /// John", because Trim drops the trailing space. If either the first or last name is empty,
        /// only LastName is returned.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    return $"{LastName}, {FirstName} {MiddleName}".Trim();
                }
                return LastName;
            }
        }
        [AuditTrail]
        public DateTime? DOB
        {
            get => _dob;
            set => ChangeProperty("DOB", ref _dob, value);
        }

        /// <summary>
        /// -1 marks "unknown". A missing DOB, or a YearsDifference result below zero, gives an
        /// empty string instead of a number.
        /// </summary>
        public string Age
        {
            get
            {
                int age = -1;
                if (DOB.HasValue) { age = Conversion.YearsDifference(DOB.Value, DateTime.Today); }
                if (age > -1)
                {
                    return age.ToString();
                }
                return string.Empty;
            }
        }
        [AuditTrail]
        public string Gender
        {
            get => _gender;
            set => ChangeProperty("Gender", ref _gender, FormatString(value, emptyStringIsNull: true, maxLength: 1));
        }
        [AuditTrail]
        public string Nationality
        {
            get => _nationality;
            set => ChangeProperty("Nationality", ref _nationality, FormatString(StringExtension.CleanString(value, DataElementType.Alpha), emptyStringIsNull: true, maxLength: 3));
        }
        [AuditTrail]
        public string Residence
        {
            get => _residence;
            set => ChangeProperty("Residence", ref _residence, FormatString(StringExtension.CleanString(value, DataElementType.Alpha), emptyStringIsNull: true, maxLength: 3));
        }
        public Address HomeAddress
        {
            get => _homeAddress;
            set => ChangeProperty("HomeAddress", ref _homeAddress, value);
        }
        public Address BirthplaceAddress
        {
            get => _birthplaceAddress;
            set => ChangeProperty("BirthplaceAddress", ref _birthplaceAddress, value);
        }
        public TravelDocument TravelDocument1
        {
            get => _travelDocument1;
            set => ChangeProperty("TravelDocument1", ref _travelDocument1, value);
        }
        public TravelDocument TravelDocument2
        {
            get => _travelDocument2;
            set => ChangeProperty("TravelDocument2", ref _travelDocument2, value);
        }

        /// <summary>
        /// A new collection holding both travel documents is built on every read, so anything done
        /// to the collection object itself is not kept between reads.
        /// </summary>
        public TravelDocuments TravelDocuments
        {
            get
            {
                var documents = new TravelDocuments();
                documents.Add(TravelDocument1);
                documents.Add(TravelDocument2);
                return documents;
            }
        }
        [AuditTrail]
        public string Telephone
        {
            get => _telephone;
            set => ChangeProperty("Telephone", ref _telephone, FormatString(StringExtension.CleanString(value, DataElementType.TelephoneNo), emptyStringIsNull: false, maxLength: 20));
        }
        [AuditTrail]
        public string Telephone2
        {
            get => _telephone2;
            set => ChangeProperty("Telephone2", ref _telephone2, FormatString(StringExtension.CleanString(value, DataElementType.TelephoneNo), emptyStringIsNull: false, maxLength: 20));
        }
        [AuditTrail]
        public string Email
        {
            get => _email;
            set => ChangeProperty("Email", ref _email, FormatString(StringExtension.CleanString(value, DataElementType.Email), emptyStringIsNull: false, maxLength: 100));
        }

        /// <summary>
        /// True when any one of the two phone numbers or the email is non-empty.
        /// </summary>
        public bool HasContactDetails
        {
            get => (!string.IsNullOrEmpty(Telephone) || !string.IsNullOrEmpty(Telephone2) || !string.IsNullOrEmpty(Email));
        }

        public string Remarks
        {
            get => _remarks;
            set => ChangeProperty("Remarks", ref _remarks, FormatString(value, emptyStringIsNull: false, maxLength: 500));
        }
        [AuditTrail]
        public bool IsActive
        {
            get => _isActive;
            set => ChangeProperty("IsActive", ref _isActive, value);
        }
        [AuditTrail]
        public EmployeeSyncStatus SyncStatus
        {
            get => _syncStatus;
            set => ChangeProperty("SyncStatus", ref _syncStatus, value);
        }

        public string SyncStatusCode
        {
            get { return SyncStatus.GetDescription(); }
        }

        /// <summary>
        /// Maps Add, Change and Delete to "add", "chg" and "del". NotSet and any other value give
        /// an empty string.
        /// </summary>
        public string SyncStatusAction
        {
            get
            {
                switch (_syncStatus)
                {
                    case EmployeeSyncStatus.Add: { return "add"; }
                    case EmployeeSyncStatus.Change: { return "chg"; }
                    case EmployeeSyncStatus.Delete: { return "del"; }
                    default: { return String.Empty; }
                }
            }
        }

        public DateTime? SyncTimestampUTC
        {
            get => _syncTimestampUTC;
            set => ChangeProperty("SyncTimestampUTC", ref _syncTimestampUTC, value);
        }
        /// <summary>
        /// True only in the state ClearSyncStatus leaves behind: the status is NotSet and a
        /// timestamp is present. Any pending status makes it false, whether or not a timestamp is
        /// present.
        /// </summary>
        public bool IsSynced
        {
            get
            {
                if (SyncStatus == EmployeeSyncStatus.NotSet)
                {
                    return SyncTimestampUTC.HasValue;
                }
                return false;
            }
        }
        /// <summary>
        /// With a sync at 10:00 UTC yesterday, the result is true at 09:00 today and false at 11:00
        /// today. No timestamp at all also returns true.
        /// </summary>
        public bool IsSyncedUnder24Hours
        {
            get
            {
                if (SyncTimestampUTC.HasValue)
                {
                    return DateTime.Compare(SyncTimestampUTC.Value.AddHours(24), DateTime.UtcNow) > 0;
                }
                return true;
            }
        }

        public string CreatedBy
        {
            get => _createdBy;
            set => ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, emptyStringIsNull: false, maxLength: 20));
        }
        public DateTime? CreatedTimestampUTC
        {
            get => _createdTimestampUTC;
            set => ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value);
        }
        public string UpdatedBy
        {
            get => _updatedBy;
            set => ChangeProperty("UpdatedBy", ref _updatedBy, FormatString(value, emptyStringIsNull: false, maxLength: 20));
        }
        public DateTime? UpdatedTimestampUTC
        {
            get => _updatedTimestampUTC;
            set => ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value);
        }
        #endregion

        #region Other Methods

        public override string ToString()
        {
            return $"Name: {FullName} | DOB: {Formatting.FormatDate(DOB, DateFormat.custom, "dd-MMM-yyyy")} | Gender: {Gender}";
        }

        /// <summary>
        /// Produces the same text as ToString, exposed as a property.
        /// </summary>
        public string ToAuditTrailString
        {
            get
            {
                return $"Name: {FullName} | DOB: {Formatting.FormatDate(DOB, DateFormat.custom, "dd-MMM-yyyy")} | Gender: {Gender}";
            }
        }
        #endregion

        #region Employee Info Changes Log

        /// <summary>
        /// Reading ORs the base flag with the dirty state of both addresses and the travel
        /// documents. Setting it to false also clears those and _hasApiInfoChanged. Setting it to
        /// true only sets the base flag.
        /// </summary>
        public override bool IsDirty
        {
            get { return base.IsDirty || HomeAddress.IsDirty || BirthplaceAddress.IsDirty || TravelDocuments.IsDirty; }
            set
            {
                if (!value)
                {
                    _hasApiInfoChanged = false;
                    HomeAddress.IsDirty = false;
                    BirthplaceAddress.IsDirty = false;
                    TravelDocuments.IsDirty = false;
                }
                base.IsDirty = value;
            }
        }

        /// <summary>
        /// Unlike the getter, the setter only writes _hasApiInfoChanged. A dirty address or travel
        /// document still makes this property read true.
        /// </summary>
        public bool HasApiInfoChanged
        {
            get { return _hasApiInfoChanged || HomeAddress.IsDirty || BirthplaceAddress.IsDirty || TravelDocuments.IsDirty; }
            set { _hasApiInfoChanged = value; }
        }

        /// <summary>
        /// Only the seven listed property names set the flag. Changes to CarrierCode, UID, BadgeNo,
        /// the contact fields or the sync fields do not.
        /// </summary>
        private void EmployeeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LastName" || e.PropertyName == "FirstName" || e.PropertyName == "MiddleName" || e.PropertyName == "DOB" || e.PropertyName == "Gender"
                || e.PropertyName == "Nationality" || e.PropertyName == "Residence")
            {
                _hasApiInfoChanged = true;
            }
        }

        #endregion

        #region IsEquals

        /// <summary>
        /// The runtime types must match exactly, so an instance of a derived type is never equal to
        /// an Employee. ExternalID, UID, BadgeNo, contact details, remarks, IsActive and the sync
        /// fields are not compared.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var compEmployee = (Employee)obj;

            if (CarrierCode == compEmployee.CarrierCode && LastName == compEmployee.LastName
                && FirstName == compEmployee.FirstName && MiddleName == compEmployee.MiddleName)
            {
                // Both DOBs must be present. If either one is missing the result is false, even
                // when both are missing. Only the date parts are compared, so time of day is
                // ignored.
                if (DOB.HasValue)
                {
                    if (compEmployee.DOB.HasValue)
                    {
                        if (DOB.Value.Date.Equals(compEmployee.DOB.Value.Date)
                        && Gender == compEmployee.Gender && Nationality == compEmployee.Nationality && Residence == compEmployee.Residence
                        && HomeAddress.IsEquals(compEmployee.HomeAddress) && BirthplaceAddress.IsEquals(compEmployee.BirthplaceAddress)
                        && TravelDocument1.IsEquals(compEmployee.TravelDocument1) && TravelDocument2.IsEquals(compEmployee.TravelDocument2))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Values go through the property setters, so formatting applies and the change handler can
        /// set _hasApiInfoChanged. ID and the created and updated fields are not copied, and a null
        /// argument leaves this object unchanged.
        /// </summary>
        public void UpdateRecord(Employee employee)
        {
            if (employee != null)
            {
                CarrierCode = employee.CarrierCode;
                ExternalID = employee.ExternalID;
                UID = employee.UID;
                BadgeNo = employee.BadgeNo;
                LastName = employee.LastName;
                FirstName = employee.FirstName;
                MiddleName = employee.MiddleName;
                DOB = employee.DOB;
                Gender = employee.Gender;
                Nationality = employee.Nationality;
                Residence = employee.Residence;
                HomeAddress = employee.HomeAddress;
                BirthplaceAddress = employee.BirthplaceAddress;
                TravelDocument1 = employee.TravelDocument1;
                TravelDocument2 = employee.TravelDocument2;
                Telephone = employee.Telephone;
                Telephone2 = employee.Telephone2;
                Email = employee.Email;
                Remarks = employee.Remarks;
                IsActive = employee.IsActive;
                // The status and timestamp are copied as they are, not through SetSyncStatus, so
                // the source's timestamp is kept.
                SyncStatus = employee.SyncStatus;
                SyncTimestampUTC = employee.SyncTimestampUTC;
            }
        }

        /// <summary>
        /// Clearing the timestamp makes IsSynced false and makes IsSyncedUnder24Hours true until
        /// ClearSyncStatus runs again.
        /// </summary>
        public void SetSyncStatus(EmployeeSyncStatus syncStatus)
        {
            SyncStatus = syncStatus;
            SyncTimestampUTC = null;
        }

        /// <summary>
        /// Leaves the record in the synced state: the status is NotSet and the timestamp is now in
        /// UTC, so IsSyncedUnder24Hours stays true for the next 24 hours.
        /// </summary>
        public void ClearSyncStatus()
        {
            SyncStatus = EmployeeSyncStatus.NotSet;
            SyncTimestampUTC = DateTime.UtcNow;
        }
        #endregion
    }
}
