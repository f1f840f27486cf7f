/*
 * Represents one person sent for watchlist vetting: carrier and owner, name parts with phonetic
 * keys, DOB and other details, per-type match counts and IDs, and processing and clearing stamps.
 * Name setters format the value and, while ID is Guid.Empty, regenerate the Double Metaphone,
 * NYSIIS and Soundex keys. Once ID is set, the keys keep whatever was assigned through their own
 * setters. A loader that assigns ID first therefore keeps stored keys, while names set with ID
 * still empty replace keys assigned earlier. CreateValidationRules checks the name, DOB, gender
 * and nationality fields, and the Has*Matches flags derived from the counts drive the collection's
 * filters.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Phonetics;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistVettingTransaction : BaseObject
    {
        #region Variables
        /// <summary>
        /// While this is Guid.Empty, the name setters recompute the phonetic keys.
        /// </summary>
        private Guid _id;
        private string _carrierCode;

        private WatchlistVetTransactionOwnerType _ownerType;
        private Guid _ownerID;

        private string _lastName;
        private string _metaphoneLastName;
        private string _nysiisLastName;
        private string _soundexLastName;

        private string _firstName;
        private string _metaphoneFirstName;
        private string _nysiisFirstName;
        private string _soundexFirstName;

        private string _middleName;
        private string _metaphoneMiddleName;
        private string _nysiisMiddleName;
        private string _soundexMiddleName;

        private DateTime? _dob;
        private string _gender;
        private string _nationality;
        private string _travelDocNo;
        private string _remarks;
        private string _importedFrom;

        /// <summary>
        /// Each watchlist type keeps a match count and a match ID; a count above zero sets the
        /// matching Has*Matches flag.
        /// </summary>
        private int _noFlyMatchCount;
        private int _noFlyMatchID;

        private int _preventMatchCount;
        private int _preventMatchID;

        private int _selecteeMatchCount;
        private int _selecteeMatchID;

        private int _clearedMatchID;
        /// <summary>
        /// Its property assigns this field directly, without ChangeProperty. Copies made by Copy
        /// share the same object.
        /// </summary>
        private WatchlistMatches _watchlistMatches;
        private bool _isManualCleared;

        private string _processedBy;
        private DateTime? _processedTimestampUTC;
        private string _clearedBy;
        private DateTime? _clearedTimestampUTC;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts every string as empty, every count and ID at zero or Guid.Empty, and the dates
        /// and matches as null. The phonetic fields start as the encoders' output for an empty
        /// string.
        /// </summary>
        public WatchlistVettingTransaction():base()
        {
            this._id = Guid.Empty;
            this._carrierCode = string.Empty;

            this._ownerType = WatchlistVetTransactionOwnerType.NotSet;
            this._ownerID = Guid.Empty;

            this._lastName = string.Empty;
            this._metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(this._lastName);
            this._nysiisLastName = NYSIIS.NysiisEncode(this._lastName);
            this._soundexLastName = SoundEx.SoundExEncode(this._lastName);

            this._firstName = string.Empty;
            this._metaphoneFirstName = DoubleMetaphone.DoubleMetaphoneEncode(this._firstName);
            this._nysiisFirstName = NYSIIS.NysiisEncode(this._firstName);
            this._soundexFirstName = SoundEx.SoundExEncode(this._firstName);

            this._middleName = string.Empty;
            this._metaphoneMiddleName = DoubleMetaphone.DoubleMetaphoneEncode(this._middleName);
            this._nysiisMiddleName = NYSIIS.NysiisEncode(this._middleName);
            this._soundexMiddleName = SoundEx.SoundExEncode(this._firstName);

            this._dob = null;
            this._gender = string.Empty;
            this._nationality = string.Empty;
            this._travelDocNo = string.Empty;
            this._remarks = string.Empty;
            this._importedFrom = string.Empty;

            this._noFlyMatchCount = 0;
            this._noFlyMatchID = 0;
            this._preventMatchCount = 0;
            this._preventMatchID = 0;
            this._selecteeMatchCount = 0;
            this._selecteeMatchID = 0;

            this._clearedMatchID = 0;
            this._watchlistMatches = null;
            this._isManualCleared = false;

            this._processedBy = string.Empty;
            this._processedTimestampUTC = null;
            this._clearedBy = string.Empty;
            this._clearedTimestampUTC = null;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Appends six rules to the base list. Each rule pairs a property name and message with one
        /// of the IsValid predicates below, which read the backing fields.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule(nameof(this.LastName), "Last Name is invalid", IsValidLastName));
            rules.Add(new SimpleValidationRule(nameof(this.FirstName), "First Name is invalid", IsValidFirstName));
            rules.Add(new SimpleValidationRule(nameof(this.MiddleName), "Middle Name is invalid", IsValidMiddleName));
            rules.Add(new SimpleValidationRule(nameof(this.DOB), "DOB is invalid", IsValidDOB));
            rules.Add(new SimpleValidationRule(nameof(this.Gender), "Gender is invalid", IsValidGender));
            rules.Add(new SimpleValidationRule(nameof(this.Nationality), "Nationality is invalid", IsValidNationality));
            return rules;
        }
        #endregion

        #region Validations

        /// <summary>
        /// Requires at least one ASCII letter, with letter runs joined by single apostrophes,
        /// hyphens or spaces. Example: "O'NEIL-SMITH" and "VAN DYKE" pass, while an empty name,
        /// "SMITH " with a trailing space, or "A--B" fail.
        /// </summary>
        public bool IsValidLastName()
        {
            return Regex.IsMatch(this._lastName, @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$");
        }

        /// <summary>
        /// Uses the same pattern as the last name but makes it optional, so an empty first name is
        /// valid.
        /// </summary>
        public bool IsValidFirstName()
        {
            return Regex.IsMatch(this._firstName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
        }

        /// <summary>
        /// Optional like the first name; an empty value passes.
        /// </summary>
        public bool IsValidMiddleName()
        {
            return Regex.IsMatch(this._middleName, @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$");
        }

        /// <summary>
        /// A missing DOB is valid. A present one must be strictly before today and strictly after
        /// today shifted by Constants.DateOfBirthOffset years, so today's date itself fails.
        /// </summary>
        public bool IsValidDOB()
        {
            var isValid = true;

            if (this._dob.HasValue)
            {
                isValid = this._dob.HasValue && this._dob.Value < DateTime.Today && this._dob.Value > DateTime.Today.AddYears(Constants.DateOfBirthOffset);
            }

            return isValid;
        }

        /// <summary>
        /// Accepts an empty value or a single M, F, U or X; the setter passes 1 to FormatString
        /// before this check runs.
        /// </summary>
        public bool IsValidGender()
        {
            return Regex.IsMatch(this._gender, @"^(M|F|U|X)?$");
        }

        public bool IsValidNationality()
        {
            // Accepts an empty value, the single letter "D", or exactly three capitals A to Z;
            // lowercase "usa" fails the pattern.
            return Regex.IsMatch(this._nationality, @"^(D|[A-Z]{3})?$");
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get => this._id;
            set => ChangeProperty(nameof(ID), ref this._id, value);
        }

        public string CarrierCode
        {
            get => this._carrierCode;
            set => ChangeProperty(nameof(CarrierCode), ref this._carrierCode, value);
        }

        public WatchlistVetTransactionOwnerType OwnerType
        {
            get => this._ownerType;
            set => ChangeProperty(nameof(OwnerType), ref this._ownerType, value);
        }

        public Guid OwnerID
        {
            get => this._ownerID;
            set => ChangeProperty(nameof(OwnerID), ref this._ownerID, value);
        }

        /// <summary>
        /// Formats the value before storing it. The phonetic keys are regenerated only while ID is
        /// Guid.Empty, so renaming a record that has an ID leaves the old keys in place.
        /// </summary>
        public string LastName
        {
            get => this._lastName;
            set
            {
                ChangeProperty(nameof(LastName), ref this._lastName, FormatString(value, true, 35));

                if (this._id == Guid.Empty)
                {
                    this._metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(this._lastName);
                    this._nysiisLastName = NYSIIS.NysiisEncode(this._lastName);
                    this._soundexLastName = SoundEx.SoundExEncode(this._lastName);
                }
            }
        }

        /// <summary>
        /// The phonetic key setters assign directly, without ChangeProperty or validation, so
        /// stored keys can be restored as they are.
        /// </summary>
        public string DoubleMetaPhoneLastName
        {
            get => this._metaphoneLastName;
            set => this._metaphoneLastName = value;
        }

        public string NysiisLastName
        {
            get => this._nysiisLastName;
            set => this._nysiisLastName = value;
        }

        public string SoundExLastName
        {
            get => this._soundexLastName;
            set => this._soundexLastName = value;
        }

        /// <summary>
        /// Follows the same rule as LastName: the keys regenerate only while ID is empty.
        /// </summary>
        public string FirstName
        {
            get => this._firstName;
            set
            {
                ChangeProperty(nameof(FirstName), ref this._firstName, FormatString(value, true, 35));

                if (this._id == Guid.Empty)
                {
                    this._metaphoneFirstName = DoubleMetaphone.DoubleMetaphoneEncode(this._firstName);
                    this._nysiisFirstName = NYSIIS.NysiisEncode(this._firstName);
                    this._soundexFirstName = SoundEx.SoundExEncode(this._firstName);
                }
            }
        }

        public string DoubleMetaPhoneFirstName
        {
            get => this._metaphoneFirstName;
            set => this._metaphoneFirstName = value;
        }

        public string NysiisFirstName
        {
            get => this._nysiisFirstName;
            set => this._nysiisFirstName = value;
        }

        public string SoundExFirstName
        {
            get => this._soundexFirstName;
            set => this._soundexFirstName = value;
        }

        /// <summary>
        /// Follows the same rule as LastName: the middle-name keys regenerate only while ID is
        /// empty.
        /// </summary>
        public string MiddleName
        {
            get => this._middleName;
            set
            {
                ChangeProperty(nameof(MiddleName), ref this._middleName, FormatString(value, true, 35));
                
                if (this._id == Guid.Empty)
                {
                    this._metaphoneMiddleName = DoubleMetaphone.DoubleMetaphoneEncode(this._middleName);
                    this._nysiisMiddleName = NYSIIS.NysiisEncode(this._middleName);
                    this._soundexMiddleName = SoundEx.SoundExEncode(this._middleName);
                }
            }
        }

        public string DoubleMetaPhoneMiddleName
        {
            get => this._metaphoneMiddleName;
            set => this._metaphoneMiddleName = value;
        }

        public string NysiisMiddleName
        {
            get => this._nysiisMiddleName;
            set => this._nysiisMiddleName = value;
        }

        public string SoundExMiddleName
        {
            get => this._soundexMiddleName;
            set => this._soundexMiddleName = value;
        }

        /// <summary>
        /// Gives "LAST, FIRST MIDDLE" when both last and first names are present, trimmed so an
        /// empty middle name leaves no trailing space. Otherwise it returns only the last name,
        /// which may be empty. Example: SMITH and JOHN with no middle name give "SMITH, JOHN".
        /// </summary>
        public string FullName
        {
            get => !string.IsNullOrEmpty(this.LastName) && !string.IsNullOrEmpty(this.FirstName) ? $"{this.LastName}, {this.FirstName} {this.MiddleName}".Trim() : this.LastName;
        }

        public DateTime? DOB
        {
            get => this._dob;
            set => ChangeProperty(nameof(DOB), ref this._dob, value);
        }

        /// <summary>
        /// The value -1 marks "no age". It stays when DOB is null or when the helper returns a
        /// negative difference, and either case yields an empty string rather than a number.
        /// </summary>
        public string Age
        {
            get
            {
                var age = -1;
                if (this.DOB.HasValue)
                {
                    age = Conversion.YearsDifference(this.DOB.Value, DateTime.Today);
                }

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
            get => this._gender;
            set => ChangeProperty(nameof(Gender), ref this._gender, FormatString(value, true, 1));
        }

        public string Nationality
        {
            get => this._nationality;
            set => ChangeProperty(nameof(Nationality), ref this._nationality, FormatString(value, true, 3));
        }

        public string TravelDocNo
        {
            get => this._travelDocNo;
            set => ChangeProperty(nameof(TravelDocNo), ref this._travelDocNo, FormatString(value, true, 35));
        }

        public string Remarks
        {
            get => this._remarks;
            set => ChangeProperty(nameof(Remarks), ref this._remarks, FormatString(value, false, 500));
        }

        /// <summary>
        /// The collection compares this value to "Manual Entry" case-sensitively and to filter
        /// sources ignoring case.
        /// </summary>
        public string ImportedFrom
        {
            get => this._importedFrom;
            set => ChangeProperty(nameof(ImportedFrom), ref this._importedFrom, FormatString(value, false, 200));
        }

        public int NoFlyMatchCount
        {
            get => this._noFlyMatchCount;
            set => ChangeProperty(nameof(NoFlyMatchCount), ref this._noFlyMatchCount, value);
        }

        public bool HasNoFlyMatches => this.NoFlyMatchCount > 0;

        public int NoFlyMatchID
        {
            get => this._noFlyMatchID;
            set => ChangeProperty(nameof(NoFlyMatchID), ref this._noFlyMatchID, value);
        }

        public int PreventMatchCount
        {
            get => this._preventMatchCount;
            set => ChangeProperty(nameof(PreventMatchCount), ref this._preventMatchCount, value);
        }

        public bool HasPreventMatches => this.PreventMatchCount > 0;

        public int PreventMatchID
        {
            get => this._preventMatchID;
            set => ChangeProperty(nameof(PreventMatchID), ref this._preventMatchID, value);
        }

        public int SelecteeMatchCount
        {
            get => this._selecteeMatchCount;
            set => ChangeProperty(nameof(SelecteeMatchCount), ref this._selecteeMatchCount, value);
        }

        public bool HasSelecteeMatches => this.SelecteeMatchCount > 0;

        public int SelecteeMatchID
        {
            get => this._selecteeMatchID;
            set => ChangeProperty(nameof(SelecteeMatchID), ref this._selecteeMatchID, value);
        }

        /// <summary>
        /// True when any of the three counts is above zero; the collection's match filters and
        /// HasPotentialMatches rely on it.
        /// </summary>
        public bool HasPotentialMatches => this.HasNoFlyMatches || this.HasPreventMatches || this.HasSelecteeMatches;

        public int ClearedMatchID
        {
            get => this._clearedMatchID;
            set => ChangeProperty(nameof(ClearedMatchID), ref this._clearedMatchID, value);
        }

        /// <summary>
        /// Assigned directly, without ChangeProperty, unlike most properties here.
        /// </summary>
        public WatchlistMatches WatchlistMatches
        {
            get => this._watchlistMatches;
            set => this._watchlistMatches = value;
        }

        public bool IsManualCleared
        {
            get => this._isManualCleared;
            set => ChangeProperty(nameof(IsManualCleared), ref this._isManualCleared, value);
        }

        public string ProcessedBy
        {
            get => this._processedBy;
            set => ChangeProperty(nameof(ProcessedBy), ref this._processedBy, FormatString(value, false, 50));
        }

        public DateTime? ProcessedTimestampUTC
        {
            get => this._processedTimestampUTC;
            set => ChangeProperty(nameof(ProcessedTimestampUTC), ref this._processedTimestampUTC, value);
        }

        public string ClearedBy
        {
            get => this._clearedBy;
            set => ChangeProperty(nameof(ClearedBy), ref this._clearedBy, FormatString(value, false, 50));
        }

        public DateTime? ClearedTimestampUTC
        {
            get => this._clearedTimestampUTC;
            set => ChangeProperty(nameof(ClearedTimestampUTC), ref this._clearedTimestampUTC, value);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Same text as ToString but without the import source. It is a property, so the string is
        /// built on each read.
        /// </summary>
        public string ToAuditTrailString => $"Carrier: {this.CarrierCode}, Name: {this.FullName}, DOB: {Formatting.FormatDate(this.DOB, DateFormat.YYYY_MM_DD, "dd-MMM-yyyy")}, Gender: {this.Gender}";

        public override string ToString()
        {
            return $"Carrier: {this.CarrierCode}, Name: {this.FullName}, DOB: {Formatting.FormatDate(this.DOB, DateFormat.YYYY_MM_DD, "dd-MMM-yyyy")}, Gender: {this.Gender}, Imported From: {this.ImportedFrom}";
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value and string fields become independent once
        /// reassigned, but the WatchlistMatches object stays shared with the original.
        /// </summary>
        public WatchlistVettingTransaction Copy()
        {
            return (WatchlistVettingTransaction)this.MemberwiseClone();
        }

        /// <summary>
        /// Resets all three counts and match IDs through their setters, so each change goes through
        /// ChangeProperty, and HasPotentialMatches turns false. ClearedMatchID, ClearedBy and
        /// ClearedTimestampUTC are not changed here.
        /// </summary>
        public void ManuallyClearPotentialMatches()
        {
            this.NoFlyMatchCount = 0;
            this.NoFlyMatchID = 0;
            this.PreventMatchCount = 0;
            this.PreventMatchID = 0;
            this.SelecteeMatchCount = 0;
            this.SelecteeMatchID = 0;
            this.WatchlistMatches = null;
            this.IsManualCleared = true;
        }
        #endregion
    }
}
