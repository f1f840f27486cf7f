/*
 * Models a carrier's blacklisted passenger record: identity, travel document, attachments and
 * audit fields. Each name part also carries three phonetic encodings: Double Metaphone, NYSIIS and
 * Soundex. Each name setter formats the value, stores it through ChangeProperty, then recomputes
 * that part's three encodings from the stored field, so the encodings follow the name. The
 * encoding properties can also be assigned directly. The registered rules validate the three name
 * fields, and IsEquals compares two records by their identity and document fields rather than by
 * ID. BlacklistPassengers is a list with an add helper, and BlacklistMatchInfo carries a match
 * flag with the matched record's ID.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Phonetics;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BlacklistPassenger : BaseObject
    {
        #region Ctor
        /// <summary>
        /// The encoders run on empty strings here, so the encoding fields hold encoder output
        /// instead of null before any name is set.
        /// </summary>
        public BlacklistPassenger()
            : base()
        {
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _facePhoto = null; 

            _lastName = String.Empty;
            _metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(_lastName);
            _nysiisLastName = NYSIIS.NysiisEncode(_lastName);
            _soundexLastName = SoundEx.SoundExEncode(_lastName);

            _firstName = String.Empty;
            _metaphoneFirstName = DoubleMetaphone.DoubleMetaphoneEncode(_firstName);
            _nysiisFirstName = NYSIIS.NysiisEncode(_firstName);
            _soundexFirstName = SoundEx.SoundExEncode(_firstName);

            _middleName = String.Empty;
            _metaphoneMiddleName = DoubleMetaphone.DoubleMetaphoneEncode(_middleName);
            _nysiisMiddleName = NYSIIS.NysiisEncode(_middleName);
            _soundexMiddleName = SoundEx.SoundExEncode(_firstName);

            _dob = null;
            _gender = String.Empty;
            _nationality = String.Empty;
            _travelDocNo = String.Empty;
            _travelDocExpiry = null;
            _documentFilename = String.Empty;
            _document = null;
            _remarks = String.Empty;

            _updatedBy = String.Empty;
            _updatedTimestampUTC = null;
        }
        #endregion

        #region override of ValidationRule

        /// <summary>
        /// Only the three name rules are appended to the base rules.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules(); 
            rules.Add(new SimpleValidationRule("LastName", "Last Name is invalid", IsValidLastName));
            rules.Add(new SimpleValidationRule("FirstName", "First Name is invalid", IsValidFirstName));
            rules.Add(new SimpleValidationRule("MiddleName", "Middle Name is invalid", IsValidMiddleName));
            return rules;
        }
        #endregion

        #region Validation Rules


        public bool IsValidLastName()
        {
            // Requires one or more ASCII letters, optionally followed by groups made of a single
            // apostrophe, hyphen or space and more letters. "O'Neil" and "Smith-Jones" pass; "",
            // "Smith " (trailing space) and "Ann--Lee" (double hyphen) fail.
            string pattern = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
            return System.Text.RegularExpressions.Regex.IsMatch(_lastName, pattern);
        }

        public bool IsValidFirstName()
        {
            string pattern = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
            return System.Text.RegularExpressions.Regex.IsMatch(_firstName, pattern);
        }
        

        public bool IsValidMiddleName()
        {
            // Uses the same shape as the last- and first-name pattern, but the whole group is
            // optional, so an empty middle name passes.
            string pattern = @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$";
            return System.Text.RegularExpressions.Regex.IsMatch(_middleName, pattern);
        }

        public bool IsValidDOB()
        {
            // A null DOB fails. Otherwise the date must be strictly before today and strictly
            // after today shifted by DateOfBirthOffset years. Because it uses DateTime.Today, the
            // same DOB can change result from one day to the next.
            return _dob.HasValue && _dob.Value < DateTime.Today && _dob.Value > DateTime.Today.AddYears(Shared.Constants.DateOfBirthOffset);
        }

        public bool IsValidGender()
        {
            // Matches exactly "M" or "F"; the check is case-sensitive and rejects longer strings.
            string pattern = @"^(M|F)$";
            return Regex.IsMatch(_gender, pattern);
        }

        #endregion

        #region Fields

        private Guid _id;
        private String _carrierCode;
        private Byte[] _facePhoto;
        private String _lastName;
        private String _metaphoneLastName;
        private String _nysiisLastName;
        private String _soundexLastName;
        private String _firstName;
        private String _metaphoneFirstName;
        private String _nysiisFirstName;
        private String _soundexFirstName;
        private String _middleName;
        private String _metaphoneMiddleName;
        private String _nysiisMiddleName;
        private String _soundexMiddleName;
        /// <summary>
        /// Null means no date of birth is recorded; Age and IsEquals both treat that case
        /// specially.
        /// </summary>
        private DateTime? _dob;
        private String _gender;
        private String _nationality;
        private String _travelDocNo;
        private DateTime? _travelDocExpiry;
        private String _documentFilename;
        private Byte[] _document;
        private String _remarks;

        private String _updatedBy;
        private DateTime? _updatedTimestampUTC;

        #endregion

        #region Properties 
 

        public Guid ID
        {
            get => _id;
            set => ChangeProperty("ID", ref _id, value);
        } 

        public String CarrierCode
        {
            get => _carrierCode;
            set => ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3));
        }
        public Byte[] FacePhoto
        {
            get => _facePhoto;
            set => ChangeProperty("FacePhoto", ref _facePhoto, value);
        }

        public String LastName
        {
            get => _lastName;
            // The encodings read _lastName after ChangeProperty, so they encode the formatted
            // value rather than the raw input.
            set
            {
                ChangeProperty("LastName", ref _lastName, FormatString(value, true, 35));
                _metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(_lastName);
                _nysiisLastName = NYSIIS.NysiisEncode(_lastName);
                _soundexLastName = SoundEx.SoundExEncode(_lastName);
            }
        }        

        /// <summary>
        /// Assigned directly without ChangeProperty. The next LastName assignment recomputes and
        /// overwrites this value.
        /// </summary>
        public String DoubleMetaPhoneLastName
        {
            get => _metaphoneLastName;
            set => _metaphoneLastName = value;
        }

        public String NysiisLastName
        {
            get => _nysiisLastName;
            set => _nysiisLastName = value;
        }

        public String SoundExLastName
        {
            get => _soundexLastName;
            set => _soundexLastName = value;
        }

        public String FirstName
        {
            get => _firstName;
            set
            {
                ChangeProperty("FirstName", ref _firstName, FormatString(value, true, 35));
                _metaphoneFirstName = DoubleMetaphone.DoubleMetaphoneEncode(_firstName);
                _nysiisFirstName = NYSIIS.NysiisEncode(_firstName);
                _soundexFirstName = SoundEx.SoundExEncode(_firstName);
            }
        }

        public String DoubleMetaPhoneFirstName
        {
            get => _metaphoneFirstName;
            set => _metaphoneFirstName = value;
        }

        public String NysiisFirstName
        {
            get => _nysiisFirstName;
            set => _nysiisFirstName = value;
        }

        public String SoundExFirstName
        {
            get => _soundexFirstName;
            set => _soundexFirstName = value;
        }

        public String MiddleName
        {
            get => _middleName;
            set
            {
                ChangeProperty("MiddleName", ref _middleName, FormatString(value, true, 35));
                _metaphoneMiddleName = DoubleMetaphone.DoubleMetaphoneEncode(_middleName);
                _nysiisMiddleName = NYSIIS.NysiisEncode(_middleName);
                _soundexMiddleName = SoundEx.SoundExEncode(_middleName);
            }
        }

        public String DoubleMetaPhoneMiddleName
        {
            get => _metaphoneMiddleName;
            set => _metaphoneMiddleName = value;
        }

        public String NysiisMiddleName
        {
            get => _nysiisMiddleName;
            set => _nysiisMiddleName = value;
        }

        public String SoundExMiddleName
        {
            get => _soundexMiddleName;
            set => _soundexMiddleName = value;
        }

        /// <summary>
        /// When both last and first names are present, gives "Last, First Middle" trimmed, so an
        /// empty middle name leaves no trailing space. For example, "Lee", "Sam", "" becomes "Lee,
        /// Sam". Otherwise only LastName is returned.
        /// </summary>
        public String FullName
        {
            get => !String.IsNullOrEmpty(LastName) && !String.IsNullOrEmpty(FirstName) ? $"{LastName}, {FirstName} {MiddleName}".Trim() : LastName;
        }

        /// <summary>
        /// Joins the name, the DOB formatted by Formatting.FormatDate and the gender into one
        /// pipe-separated line.
        /// </summary>
        public String ToAuditTrailString => $"Name: {FullName} | DOB: {Formatting.FormatDate(DOB, DateFormat.ddMMMyyyy, "dd-MMM-yyyy")} | Gender: {Gender}";

        public DateTime? DOB
        {
            get => _dob;
            set => ChangeProperty("DOB", ref _dob, value);
        }

        public String Age
        {
            get
            {
                // -1 marks "unknown". A null DOB, or a negative YearsDifference, yields an empty
                // string instead of a number.
                int years = -1;
                if (DOB.HasValue)
                    years = Conversion.YearsDifference(DOB, DateTime.Today);
                return years > -1 ? years.ToString() : string.Empty;
            }
        }

        public String Gender
        {
            get => _gender;
            set => ChangeProperty("Gender", ref _gender, FormatString(value, true, 1));
        }

        public String Nationality
        {
            get => _nationality;
            set => ChangeProperty("Nationality", ref _nationality, FormatString(value, true, 3));
        }

        public String TravelDocNo
        {
            get => _travelDocNo;
            set => ChangeProperty("TravelDocNo", ref _travelDocNo, FormatString(value, true, 35));
        }

        public DateTime? TravelDocExpiry
        {
            get => _travelDocExpiry;
            set => ChangeProperty("TravelDocExpiry", ref _travelDocExpiry, value);
        }

        public String DocumentFilename
        {
            get => _documentFilename;
            set => ChangeProperty("DocumentFilename", ref _documentFilename, FormatString(value, false, 50));
        }

        public Byte[] Document
        {
            get => _document;
            set => ChangeProperty("Document", ref _document, value);
        }

        public String Remarks
        {
            get => _remarks;
            set => ChangeProperty("Remarks", ref _remarks, value);
        }

        public String UpdatedBy
        {
            get => _updatedBy;
            set => ChangeProperty("UpdatedBy", ref _updatedBy, value);
        }

        public DateTime? UpdatedTimestampUTC
        {
            get => _updatedTimestampUTC;
            set => ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares the carrier, names, gender, nationality and travel document fields; ID, photos,
        /// remarks and audit fields are ignored. String comparisons use ==, so they are ordinal and
        /// case-sensitive.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            var passenger = (BlacklistPassenger)obj;
            return CarrierCode == passenger.CarrierCode 
                && LastName == passenger.LastName
                && FirstName == passenger.FirstName
                && MiddleName == passenger.MiddleName
                && DOB.HasValue && passenger.DOB.HasValue && DOB.Value.Date.Equals(passenger.DOB.Value.Date)
                && Gender == passenger.Gender
                && Nationality == passenger.Nationality
                && TravelDocNo == passenger.TravelDocNo
                && TravelDocExpiry.Equals(passenger.TravelDocExpiry);
        }
        #endregion
    }

    [Serializable]
    public class BlacklistPassengers : BaseObjectList<BlacklistPassenger>
    {
        public BlacklistPassengers() : base() { }

        /// <summary>
        /// Adds the passenger as given; this method performs no duplicate or IsEquals check.
        /// </summary>
        public void AddBlacklistPassenger(BlacklistPassenger blacklistPassenger) => Add(blacklistPassenger);
    }

    /// <summary>
    /// Defaults to no match with an empty ID; both properties are plain fields with no change
    /// tracking.
    /// </summary>
    public class BlacklistMatchInfo
    {
        private bool _isMatch; 
        private Guid _blacklistPassengerID;

        public BlacklistMatchInfo()
        {
            _isMatch = false;
            _blacklistPassengerID = Guid.Empty;
        }

        public bool IsMatch { get => _isMatch; set => _isMatch = value; }
        public Guid BlacklistPassengerID { get => _blacklistPassengerID; set => _blacklistPassengerID = value; }
    }
}
