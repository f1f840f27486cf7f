/*
 * Holds one person's identity details together with Double Metaphone, NYSIIS and Soundex codes for
 * each of the last, first and middle names. Name setters run the value through FormatString and,
 * only while ID is 0, recompute all three codes from the stored name. Once ID is non-zero, the
 * codes change only through their own properties. Setting ID before the names therefore keeps
 * codes assigned from elsewhere, while setting names first computes codes that a later assignment
 * can overwrite. Setters write fields directly rather than through ChangeProperty.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Phonetics;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistCleared : BaseObject
    {
        /// <summary>
        /// ID 0 is the state in which the name setters compute phonetic codes.
        /// </summary>
        private int _id;
        private string _countryCode;
        private string _sid;
        private string _lastName;
        /// <summary>
        /// The three Double Metaphone fields start null, unlike the other string fields, so their
        /// getters return null until a name is set while ID is 0 or a value is assigned.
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

        public WatchlistCleared()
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

        #region Properties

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

        public string SID
        {
            get { return _sid; }
            // Run through FormatString with true and 12, while CountryCode above is stored exactly
            // as given.
            set { _sid = FormatString(value, true, 12); }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = FormatString(value, true, 70);

                // Encodes the formatted value, not the raw input, so the codes match what LastName
                // returns. If ID is already non-zero, the old codes stay even though the name
                // changed.
                if (_id == 0)
                {
                    _metaphoneLastName = DoubleMetaphone.DoubleMetaphoneEncode(_lastName);
                    _nysiisLastName = NYSIIS.NysiisEncode(_lastName);
                    _soundexLastName = SoundEx.SoundExEncode(_lastName);
                }
            }
        }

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

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = FormatString(value, true, 70);

                // Same rule as LastName: the codes are refreshed only while ID is 0.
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

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                _middleName = FormatString(value, true, 70);

                // Same rule as LastName and FirstName: the codes are refreshed only while ID is 0.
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

        public string Age
        {
            get
            {
                // -1 marks that there is no age. It stays -1 when DOB is null, and any
                // YearsDifference result below 0 also gives an empty string, while 0 and up are
                // returned as text.
                int passengerAge = -1;

                if (DOB.HasValue)
                {
                    // Measured against today's local date, so the value can change between calls
                    // made across a day boundary.
                    passengerAge = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }
                if (passengerAge > -1)
                {
                    return passengerAge.ToString();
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

        public string POB
        {
            get { return _pob; }
            // POB, Citizenship and Passport pass false and 100 to FormatString, and Miscellaneous
            // passes false and 500.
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
        #endregion
    }
}
