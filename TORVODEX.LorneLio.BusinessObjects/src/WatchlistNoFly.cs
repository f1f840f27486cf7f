/*
 * Holds one no-fly watchlist person as a serializable BaseObject. Each name part is stored next to
 * its Double Metaphone, NYSIIS and Soundex phonetic codes. Setting LastName, FirstName or
 * MiddleName passes the value through the base FormatString and, while ID is still zero,
 * recomputes the three codes from the formatted text. After ID becomes nonzero, the codes change
 * only through their own setters. WatchlistNoFlyList gathers these records into a BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Phonetics;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistNoFly : BaseObject
    {
        /// <summary>
        /// Zero marks a record with no ID yet, and only then do the name setters refresh the
        /// phonetic codes.
        /// </summary>
        private int _id;
        private string _countryCode;
        private string _sid;
        private string _lastName;
        /// <summary>
        /// The three Double Metaphone fields start as null, while the NYSIIS and Soundex fields
        /// start as empty strings, so the Double Metaphone getters return null until a name is set
        /// or a value is assigned.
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
        private DateTime? _dob;
        private string _gender;
        private string _pob;
        private string _citizenship;
        private string _passport;
        private string _miscellaneous;

        /// <summary>
        /// Every string field starts empty except the Double Metaphone codes, and DOB starts null.
        /// ID starts at zero, so name setters that run before any ID is assigned also fill in the
        /// codes.
        /// </summary>
        public WatchlistNoFly()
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
            _dob = null;
            _gender = string.Empty;
            _pob = string.Empty;
            _citizenship = string.Empty;
            _passport = string.Empty;
            _miscellaneous = string.Empty;
        }

		/// <summary>
		/// Order matters. If ID is set to a nonzero value before the names, the name setters store
		/// the text but leave the phonetic codes unchanged, so the caller must supply those codes
		/// directly.
		/// </summary>
		public int ID
		{
			get { return _id; }
            set { _id = value; }
		}

        public string CountryCode
        {
            get{return _countryCode;}
            set{_countryCode = value;}
        }
        /// <summary>
        /// The value is stored as returned by the base FormatString called with true and 12. The
        /// same call pattern, with other arguments, is used by every formatted setter below.
        /// </summary>
        public string SID
        {
            get { return _sid; }
            set
            {
                _sid = FormatString(value, true, 12);
            }
        }
        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = FormatString(value, true, 70);
                // The three codes are computed from the formatted name, not from the raw input, so
                // they match what LastName returns.
                if (_id == 0)
                {
                    _metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(_lastName);
                    _nysiisLastName = NYSIIS.NysiisEncode(_lastName);
                    _soundexLastName = SoundEx.SoundExEncode(_lastName);
                }
            }
        }
		/// <summary>
		/// Once ID is nonzero this setter is the only way to change this code, for example when a
		/// stored record is loaded.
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
        /// FirstName works like LastName: it is formatted with true and 70, and its three codes are
        /// refreshed only while ID is zero.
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
        /// MiddleName follows the same rule. An empty middle name is still encoded, so its codes
        /// hold whatever each encoder returns for that text.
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

        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        /// <summary>
        /// Age is worked out on every read from DOB and today's date, so it can change from one day
        /// to the next with no change to the object.
        /// </summary>
        public string Age
        {
            get
            {
                // -1 is the marker for "no age". It stays in place when DOB is null, and the
                // result is then an empty string.
                int ageOut = -1;

                if (DOB.HasValue)
                {
                    ageOut = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }

                // Only a difference of zero or more becomes text: a YearsDifference result of 34
                // yields "34", and any negative result yields an empty string.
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
        public string Gender
        {
            get { return _gender; }
            set { _gender = FormatString(value, true, 1); }
        }
        /// <summary>
        /// POB, Citizenship, Passport and Miscellaneous pass false to FormatString where the name
        /// fields pass true, and they get no phonetic codes.
        /// </summary>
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
    }

    /// <summary>
    /// A serializable list of no-fly records that relies on the BaseObjectList base for storage.
    /// </summary>
    [Serializable]
    public class WatchlistNoFlyList : BaseObjectList<WatchlistNoFly>
    {
        public WatchlistNoFlyList()
            : base()
        {
        }

		/// <summary>
		/// Adds the record through the base Add, with no check for duplicates or null here.
		/// </summary>
		public void AddWatchlistNoFlyPerson(WatchlistNoFly noFly)
		{
			this.Add(noFly);
		}
    }
}
