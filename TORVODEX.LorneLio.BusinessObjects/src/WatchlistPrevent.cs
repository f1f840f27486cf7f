/*
 * Holds one prevent-watchlist person as a serializable BaseObject. It has the same name and
 * phonetic-code handling as the other watchlist records, plus an alias, a known address, contact
 * details and added and remove dates. Setting LastName, FirstName or MiddleName formats the value
 * through the base FormatString and, only while ID is zero, recomputes the Double Metaphone,
 * NYSIIS and Soundex codes from the formatted text. Once a nonzero ID is set, those codes change
 * only through their own setters. WatchlistPreventList collects the records in a BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Phonetics;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistPrevent : BaseObject
    {
        /// <summary>
        /// The ID gates the phonetic refresh: name setters recompute the codes only while it is
        /// zero, the value a new instance starts with.
        /// </summary>
        private int _id;
        private string _countryCode;
        private string _sid;
        private string _lastName;
        /// <summary>
        /// The Double Metaphone fields are the only name codes that begin as null rather than
        /// empty, so they read as null until a name or code is assigned.
        /// </summary>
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
        private string _alias;
        private DateTime? _dob;
        private string _gender;
        private string _pob;
        private string _citizenship;
        private string _passport;
        private string _miscellaneous;
        private string _knownAddress;
        private string _contactInfo;
        private DateTime? _addedDate;
        private DateTime? _removeDate;

        /// <summary>
        /// Text fields start empty, while the Double Metaphone codes, DOB, AddedDate and RemoveDate
        /// start null. ID starts at zero, so setting names on a fresh instance also fills in their
        /// codes.
        /// </summary>
        public WatchlistPrevent()
            : base()
        {
            _id = 0;
            _countryCode = string.Empty;
            _sid = string.Empty;
            _lastName = string.Empty;
            _metaphoneLastName = null;
            _nysiisLastName = string.Empty;
            _soundexLastName = string.Empty;
            _firstName = string.Empty;
            _metaphoneFirstName = null;
            _nysiisFirstName = string.Empty;
            _soundexFirstName = string.Empty;
            _middleName = string.Empty;
            _metaphoneMiddleName = null;
            _nysiisMiddleName = string.Empty;
            _soundexMiddleName = string.Empty;
            _alias = string.Empty;
            _dob = null;
            _gender = string.Empty;
            _pob = string.Empty;
            _citizenship = string.Empty;
            _passport = string.Empty;
            _miscellaneous = string.Empty;
            _knownAddress = string.Empty;
            _contactInfo = string.Empty;
            _addedDate = null;
            _removeDate = null;
        }

		/// <summary>
		/// Setting ID to a nonzero value before setting the names stops the name setters from
		/// computing codes. A loaded record therefore needs its codes supplied directly, and a new
		/// record should have its names set before any ID.
		/// </summary>
		public int ID
		{
			get { return _id; }
            set { _id = value; }
		}

        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        /// <summary>
        /// The stored SID is whatever the base FormatString returns for this value with true and
        /// 12, not the raw input.
        /// </summary>
        public string SID
        {
            get { return _sid; }
            set
            {
                _sid = FormatString(value, true, 12);
            }
        }
        /// <summary>
        /// The last name is formatted with true and 70, and the formatted result, not the raw
        /// value, is what the codes are built from.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = FormatString(value, true, 70);
                // The codes are skipped for records that already have an ID, so renaming such a
                // record leaves its old codes in place unless they are set as well.
                if (_id == 0)
                {
                    _metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(_lastName);
                    _nysiisLastName = NYSIIS.NysiisEncode(_lastName);
                    _soundexLastName = SoundEx.SoundExEncode(_lastName);
                }
            }
        }
		/// <summary>
		/// This setter, along with the NYSIIS and Soundex setters, is the route for codes on
		/// records whose ID is nonzero.
		/// </summary>
		public string DoubleMetaPhoneLastName
		{
			get { return _metaphoneLastName; }
			set { _metaphoneLastName = value; }
		}
        public string NysiisLastName
        {
            get { return _nysiisLastName; }
            set { _nysiisLastName = value; }
        }
        public string SoundExLastName
        {
            get { return _soundexLastName; }
            set { _soundexLastName = value; }
        }
        /// <summary>
        /// The first name follows the same steps as the last name, with the same FormatString
        /// arguments and the same ID check.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = FormatString(value, true, 70);
                if (_id == 0)
                {
                    _metaphoneFirstName = DoubleMetaphone.DoubleMetaphoneEncode(_firstName);
                    _nysiisFirstName = NYSIIS.NysiisEncode(_firstName);
                    _soundexFirstName = SoundEx.SoundExEncode(_firstName);
                }
            }
        }
		public string DoubleMetaPhoneFirstName
		{
			get { return _metaphoneFirstName; }
			set { _metaphoneFirstName = value; }
		}
        public string NysiisFirstName
        {
            get { return _nysiisFirstName; }
            set { _nysiisFirstName = value; }
        }
        public string SoundExFirstName
        {
            get { return _soundexFirstName; }
            set { _soundexFirstName = value; }
        }
        /// <summary>
        /// The middle name is handled like the other name parts. An empty value is still passed to
        /// each encoder, so its codes hold what the encoders return for it.
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                _middleName = FormatString(value, true, 70);
                if (_id == 0)
                {
                    _metaphoneMiddleName = DoubleMetaphone.DoubleMetaphoneEncode(_middleName);
                    _nysiisMiddleName = NYSIIS.NysiisEncode(_middleName);
                    _soundexMiddleName = SoundEx.SoundExEncode(_middleName);
                }
            }
        }
		public string DoubleMetaPhoneMiddleName
		{
			get { return _metaphoneMiddleName; }
			set { _metaphoneMiddleName = value; }
		}
        public string NysiisMiddleName
        {
            get { return _nysiisMiddleName; }
            set { _nysiisMiddleName = value; }
        }
        public string SoundExMiddleName
        {
            get { return _soundexMiddleName; }
            set { _soundexMiddleName = value; }
        }
        /// <summary>
        /// Alias passes false rather than true to FormatString and gets no phonetic codes, so it is
        /// kept only as text.
        /// </summary>
        public string Alias
        {
            get { return _alias; }
            set { _alias = FormatString(value, false, 100); }
        }

        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        /// <summary>
        /// Age is computed on each read from DOB against today's date and is never stored.
        /// </summary>
        public string Age
        {
            get
            {
                // -1 stands for "unknown age". It survives when DOB is null, and that case, like
                // any negative difference, gives an empty string.
                int ageOut = -1;

                if (DOB.HasValue)
                {
                    ageOut = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }

                // A difference of zero or more is returned as text. For example, a YearsDifference
                // result of 7 gives "7", and zero gives "0".
                if (ageOut > -1)
                {
                    return ageOut.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Gender is formatted with true and 1, the smallest argument any field here passes.
        /// </summary>
        public string Gender
        {
            get { return _gender; }
            set { _gender = FormatString(value, true, 1); }
        }
        public string POB
        {
            get { return _pob; }
            set { _pob = FormatString(value, false, 100); }
        }
        public string Citizenship
        {
            get { return _citizenship; }
            set { _citizenship = FormatString(value, false, 100); }
        }
        public string Passport
        {
            get { return _passport; }
            set { _passport = FormatString(value, false, 100); }
        }
        public string Miscellaneous
        {
            get { return _miscellaneous; }
            set { _miscellaneous = FormatString(value, false, 500); }
        }

        /// <summary>
        /// The known address goes through FormatString with false and 200, a value used by no other
        /// field in this class.
        /// </summary>
        public string KnownAddress
        {
            get { return _knownAddress; }
            set { _knownAddress = FormatString(value, false, 200); }
        }

        /// <summary>
        /// Contact info shares the false and 500 arguments with Miscellaneous.
        /// </summary>
        public string ContactInfo
        {
            get { return _contactInfo; }
            set { _contactInfo = FormatString(value, false, 500); }
        }

        /// <summary>
        /// AddedDate and RemoveDate are stored as given. Nothing in this class compares them with
        /// each other or with today.
        /// </summary>
        public DateTime? AddedDate
        {
            get { return _addedDate; }
            set { _addedDate = value; }
        }
        public DateTime? RemoveDate
        {
            get { return _removeDate; }
            set { _removeDate = value; }
        }
    }

    /// <summary>
    /// A serializable list of prevent records built on BaseObjectList.
    /// </summary>
    [Serializable]
    public class WatchlistPreventList : BaseObjectList<WatchlistPrevent>
    {
        public WatchlistPreventList()
            : base()
        {
        }

        /// <summary>
        /// Forwards to the base Add and does no duplicate or null check of its own.
        /// </summary>
        public void AddWatchlistPreventPerson(WatchlistPrevent prevent)
        {
            this.Add(prevent);
        }
    }
}
