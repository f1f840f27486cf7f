/*
 * Holds one known traveler's record for a customer and carrier. The record covers name parts,
 * birth date, gender, nationality, residence, a home address, two travel documents, contact
 * details and audit fields. Every property setter stores through ChangeProperty, and most string
 * setters first reshape the value with CleanString and FormatString. CreateValidationRules
 * registers checks for the name parts, DOB and gender. IsDirty also counts changes inside the
 * address and travel documents, so callers see edits to those child objects. UpdateRecord copies
 * the editable fields from another record onto this one.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.PCM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class KnownTraveler : BaseObject
    {
        /// <summary>
        /// Every string starts empty rather than null, so the regex validators and FullName always
        /// have a string to read. The two travel documents are created for this owner type as slots
        /// 1 and 2. A new record starts active and unmanifested.
        /// </summary>
        public KnownTraveler()
        {
            _id = Guid.Empty;
            _customerID = Guid.Empty;
            _carrierCode = string.Empty;
            _externalID = string.Empty;
            _facePhoto = null;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = null;
            _gender = string.Empty;
            _nationality = string.Empty;
            _residence = string.Empty;
            _homeAddress = new Address();
            _travelDocument1 = new TravelDocument(TravelDocumentOwnerType.KnownTraveler, 1);
            _travelDocument2 = new TravelDocument(TravelDocumentOwnerType.KnownTraveler, 2);
            _telephone = string.Empty;
            _telephone2 = string.Empty;
            _email = string.Empty;
            _remarks = string.Empty;
            _isActive = true;
            _lastManifestedTimestampUTC = null;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;

            // The handler is attached here, during construction, before any property has been set
            // through its setter.
            SubscribeToEvents();
        }

        #region Subscription Treatment

        /// <summary>
        /// This guard flag ensures the PropertyChanged handler is attached at most once per
        /// instance, even if SubscribeToEvents is called again.
        /// </summary>
        private bool EventsSubscribed = false;
        private void SubscribeToEvents()
        {
            if (EventsSubscribed)
            {
                return;
            }

            EventsSubscribed = true;

            this.PropertyChanged += KnownTravelerInfo_PropertyChanged;
        }

        #endregion

        #region Validation

        /// <summary>
        /// The base rules are kept and five field rules are appended to them. Each rule pairs a
        /// property name and its message with a parameterless check method below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", IsValidLastName));
            validationRules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", IsValidFirstName));
            validationRules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", IsValidMiddleName));
            validationRules.Add(new SimpleValidationRule("DOB", "DOB is required", IsValidDOB));
            validationRules.Add(new SimpleValidationRule("Gender", "Gender is required", IsValidGender));

            return validationRules;
        }

        public bool IsValidLastName()
        {
            // A name is one or more ASCII letters, optionally followed by groups of a single
            // apostrophe, hyphen or space plus more letters. "O'Neil" and "Mary Ann" match.
            // "Smith-", "Anne  Marie" (two spaces), accented letters and an empty string all fail.
            Regex regex = new Regex(@"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
            return regex.IsMatch(_lastName);
        }

        public bool IsValidFirstName()
        {
            // Applies the same rule as IsValidLastName, so an empty first name is invalid.
            Regex regex = new Regex(@"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
            return regex.IsMatch(_firstName);
        }

        public bool IsValidMiddleName()
        {
            // The whole pattern is optional, so an empty middle name is valid. A non-empty one
            // must follow the same rule as the first and last names.
            Regex regex = new Regex(@"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
            return regex.IsMatch(_middleName);
        }

        public bool IsValidDOB()
        {
            // Only presence is checked; any date value passes.
            return _dob.HasValue;
        }

        public bool IsValidGender()
        {
            // The value must be exactly one uppercase M, F, U or X. The match is case-sensitive,
            // so "m" or an empty string fails.
            Regex regex = new Regex(@"^(M|F|U|X)$");
            return regex.IsMatch(_gender);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares identity data only: ID, ExternalID, photo, contact details, remarks, active
        /// flag and audit fields are ignored. Both objects must have the exact same runtime type.
        /// Birth dates are compared by their date part, so two records with the same day but
        /// different times match. If either record has no DOB, the result is false.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var known = (KnownTraveler)obj;

            return CustomerID.Equals(known.CustomerID) &&
                CarrierCode == known.CarrierCode &&
                LastName == known.LastName &&
                FirstName == known.FirstName &&
                MiddleName == known.MiddleName &&
                DOB.HasValue && known.DOB.HasValue && DOB.Value.Date.Equals(known.DOB.Value.Date) &&
                Gender == known.Gender &&
                Nationality == known.Nationality &&
                Residence == known.Residence &&
                HomeAddress.IsEquals(known.HomeAddress) &&
                TravelDocument1.IsEquals(known.TravelDocument1) &&
                TravelDocument2.IsEquals(known.TravelDocument2);
        }

        /// <summary>
        /// A null argument leaves this record unchanged. Each value goes through its setter, so
        /// strings are cleaned and formatted again and change notification runs. ID, FacePhoto and
        /// the created/updated audit fields are not copied.
        /// </summary>
        public void UpdateRecord(KnownTraveler knownTraveler)
        {
            if (knownTraveler == null)
            {
                return;
            }

            CustomerID = knownTraveler.CustomerID;
            CarrierCode = knownTraveler.CarrierCode;
            ExternalID = knownTraveler.ExternalID;
            LastName = knownTraveler.LastName;
            FirstName = knownTraveler.FirstName;
            MiddleName = knownTraveler.MiddleName;
            DOB = knownTraveler.DOB;
            Gender = knownTraveler.Gender;
            Nationality = knownTraveler.Nationality;
            Residence = knownTraveler.Residence;
            HomeAddress = knownTraveler.HomeAddress;
            TravelDocument1 = knownTraveler.TravelDocument1;
            TravelDocument2 = knownTraveler.TravelDocument2;
            Telephone = knownTraveler.Telephone;
            Telephone2 = knownTraveler.Telephone2;
            Email = knownTraveler.Email;
            Remarks = knownTraveler.Remarks;
            IsActive = knownTraveler.IsActive;
            LastManifestedTimestampUTC = knownTraveler.LastManifestedTimestampUTC;
        }

        /// <summary>
        /// After this call, IsManifested reads true.
        /// </summary>
        public void SetLastManifestedStatus()
        {
            // Stores UTC, as the property name says.
            LastManifestedTimestampUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// After this call, IsManifested reads false. KnownTravelers.ClearLastManifestedStatus
        /// calls this for every record in the list.
        /// </summary>
        public void ClearLastManifestedStatus()
        {
            LastManifestedTimestampUTC = null;
        }

        #endregion

        #region Private Data Members

        private Guid _id, _customerID;
        private string _carrierCode,
            _externalID;
        private byte[] _facePhoto;
        private string _lastName, _firstName, _middleName;
        private DateTime? _dob;
        private string _gender, _nationality, _residence;
        private Address _homeAddress;
        private TravelDocument _travelDocument1;
        private TravelDocument _travelDocument2;
        private string _telephone, _telephone2, _email, _remarks;
        private bool _isActive;
        private DateTime? _lastManifestedTimestampUTC;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;

        #endregion

        #region Public Properties

        public Guid ID
        {
            get { return _id; }
            // ID has no [AuditTrail] attribute, unlike CustomerID and most other data properties.
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        [AuditTrail]
        public Guid CustomerID
        {
            get { return _customerID; }
            set { ChangeProperty(nameof(CustomerID), ref _customerID, value); }
        }

        [AuditTrail]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty(nameof(CarrierCode), ref _carrierCode, FormatString(value, true, 0)); }
        }

        [AuditTrail]
        public string ExternalID
        {
            get { return _externalID; }
            set { ChangeProperty(nameof(ExternalID), ref _externalID, FormatString(value, false, 50)); }
        }

        public byte[] FacePhoto
        {
            get { return _facePhoto; }
            set { ChangeProperty(nameof(FacePhoto), ref _facePhoto, value); }
        }

        [AuditTrail]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // CleanString runs before FormatString, so the formatting step sees the cleaned
                // text. FirstName and MiddleName follow the same order.
                value = value.CleanString();

                ChangeProperty(nameof(LastName), ref _lastName, FormatString(value, true, 35));
            }
        }

        [AuditTrail]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                value = value.CleanString();

                ChangeProperty(nameof(FirstName), ref _firstName, FormatString(value, true, 35));
            }
        }

        [AuditTrail]
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                value = value.CleanString();

                ChangeProperty(nameof(MiddleName), ref _middleName, FormatString(value, true, 35));
            }
        }

        public string FullName
        {
            get
            {
                // Example: LastName "Smith", FirstName "Ann" and an empty MiddleName give "Smith,
                // Ann " before the trim and "Smith, Ann" after it. If either the last or the first
                // name is empty, only LastName is returned, which may itself be empty.
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    string fullName = $"{LastName}, {FirstName} {MiddleName}";

                    return fullName.Trim();
                }

                return LastName;
            }
        }

        [AuditTrail]
        public DateTime? DOB
        {
            get { return _dob; }
            set { ChangeProperty(nameof(DOB), ref _dob, value); }
        }

        public string Age
        {
            get
            {
                // The value -1 marks "unknown". With no DOB, or with any negative result from
                // YearsDifference, the property returns an empty string instead of a number.
                int age = -1;

                if (DOB.HasValue)
                {
                    age = Conversion.YearsDifference(DOB, DateTime.Today);
                }

                return age > -1 ? age.ToString() : string.Empty;
            }
        }

        [AuditTrail]
        public string Gender
        {
            get { return _gender; }
            // IsValidGender checks the stored, already formatted value, not the raw input.
            set { ChangeProperty(nameof(Gender), ref _gender, FormatString(value, true, 1)); }
        }

        [AuditTrail]
        public string Nationality
        {
            get { return _nationality; }
            set
            {
                // Nationality and Residence are both cleaned as alphanumeric before formatting.
                value = value.CleanString(DataElementType.AlphaNumeric);

                ChangeProperty(nameof(Nationality), ref _nationality, FormatString(value, true, 3));
            }
        }

        [AuditTrail]
        public string Residence
        {
            get { return _residence; }
            set
            {
                value = value.CleanString(DataElementType.AlphaNumeric);

                ChangeProperty(nameof(Residence), ref _residence, FormatString(value, true, 3));
            }
        }

        public Address HomeAddress
        {
            get { return _homeAddress; }
            set { ChangeProperty(nameof(HomeAddress), ref _homeAddress, value); }
        }

        public TravelDocument TravelDocument1
        {
            get { return _travelDocument1; }
            set { ChangeProperty(nameof(TravelDocument1), ref _travelDocument1, value); }
        }

        public TravelDocument TravelDocument2
        {
            get { return _travelDocument2; }
            set { ChangeProperty(nameof(TravelDocument2), ref _travelDocument2, value); }
        }

        public TravelDocuments TravelDocuments
        {
            get
            {
                // A new collection is built on every read. Adding to or removing from it does not
                // change this record's two documents, but IsDirty reads the documents' state
                // through it.
                var travelDocuments = new TravelDocuments
                {
                    TravelDocument1,
                    TravelDocument2,
                };

                return travelDocuments;
            }
        }

        [AuditTrail]
        public string Telephone
        {
            get { return _telephone; }
            set
            {
                // Telephone and Telephone2 are cleaned as telephone numbers; Email uses its own
                // cleaning type.
                value = value.CleanString(DataElementType.TelephoneNo);

                ChangeProperty(nameof(Telephone), ref _telephone, FormatString(value, false, 20));
            }
        }

        [AuditTrail]
        public string Telephone2
        {
            get { return _telephone2; }
            set
            {
                value = value.CleanString(DataElementType.TelephoneNo);

                ChangeProperty(nameof(Telephone2), ref _telephone2, FormatString(value, false, 20));
            }
        }

        [AuditTrail]
        public string Email
        {
            get { return _email; }
            set
            {
                value = value.CleanString(DataElementType.Email);

                ChangeProperty(nameof(Email), ref _email, FormatString(value, false, 100));
            }
        }

        public bool HasContactDetails
        {
            get
            {
                // Returns true when at least one of the two phones or the email is non-empty.
                return !string.IsNullOrEmpty(Telephone) ||
                    !string.IsNullOrEmpty(Telephone2) ||
                    !string.IsNullOrEmpty(Email);
            }
        }

        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty(nameof(Remarks), ref _remarks, FormatString(value, false, 500)); }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty(nameof(IsActive), ref _isActive, value); }
        }

        [AuditTrail]
        public DateTime? LastManifestedTimestampUTC
        {
            get { return _lastManifestedTimestampUTC; }
            set { ChangeProperty(nameof(LastManifestedTimestampUTC), ref _lastManifestedTimestampUTC, value); }
        }

        public bool IsManifested
        {
            // IsManifested has no field of its own. It is derived from the timestamp set by
            // SetLastManifestedStatus and cleared by ClearLastManifestedStatus.
            get { return LastManifestedTimestampUTC.HasValue; }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set { ChangeProperty(nameof(CreatedBy), ref _createdBy, FormatString(value, false, 100)); }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty(nameof(CreatedTimestampUTC), ref _createdTimestampUTC, value); }
        }

        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty(nameof(UpdatedBy), ref _updatedBy, FormatString(value, false, 100)); }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty(nameof(UpdatedTimestampUTC), ref _updatedTimestampUTC, value); }
        }

        #endregion

        #region Overridden Methods

        public override string ToString()
        {
            // Produces the same text as ToAuditTrailString, for example "Name: Smith, Ann | DOB: …
            // | Gender: F".
            return $"Name: {FullName} | " +
                $"DOB: {DOB.FormatDate()} | Gender: {Gender}";
        }

        public string ToAuditTrailString
        {
            get
            {
                return $"Name: {FullName} | " +
                    $"DOB: {DOB.FormatDate()} | Gender: {Gender}";
            }
        }

        public override bool IsDirty
        {
            get
            {
                // The record counts as dirty when its own fields, its home address or either
                // travel document has changed.
                return (base.IsDirty ||
                    HomeAddress.IsDirty ||
                    TravelDocuments.IsDirty);
            }

            set
            {
                // Clearing the flag also clears it on the address and both documents, so all three
                // report clean. Setting it to true marks only the record itself and leaves the
                // children unchanged.
                if (!value)
                {
                    HomeAddress.IsDirty = false;
                    TravelDocuments.IsDirty = false;
                }
                
                base.IsDirty = value;
            }
        }

        #endregion

        #region Events Handling

        private void KnownTravelerInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(LastName):
                case nameof(FirstName):
                case nameof(MiddleName):
                case nameof(DOB):
                case nameof(Gender):
                case nameof(Nationality):
                case nameof(Residence):
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
