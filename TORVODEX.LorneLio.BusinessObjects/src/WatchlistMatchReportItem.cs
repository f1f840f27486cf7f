/*
 * Holds one watchlist match as a report row: which list it came from, the listed person's name
 * parts, birth date, gender and free-text notes. Age is not stored but worked out from the birth
 * date each time it is read.
 */
using System; 
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistMatchReportItem
    {
        private WatchlistType _watchlistType;
        private string _countryCode;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private string _miscellaneous;

        public WatchlistMatchReportItem()
        {
            // This is the enum's zero value; rows built by WatchlistMatchReportList always have it
            // replaced by NoFly, Prevent or Selectee.
            _watchlistType = default(WatchlistType);
            _countryCode = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            // Null means the birth date is unknown, which makes Age return an empty string.
            _dob = null;
            _gender = string.Empty;
            _miscellaneous = string.Empty;
        }

        public WatchlistType WatchlistType
        {
            get
            {
                return _watchlistType;
            }
            set
            {
                _watchlistType = value;
            }
        }

        public string CountryCode
        {
            get
            {
                return _countryCode;
            }

            set
            {
                _countryCode = value;
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }

            set
            {
                _lastName = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }

            set
            {
                _firstName = value;
            }
        }

        public string MiddleName
        {
            get
            {
                return _middleName;
            }

            set
            {
                _middleName = value;
            }
        }

        public DateTime? DOB
        {
            get
            {
                return _dob;
            }

            set
            {
                _dob = value;
            }
        }

        /// <summary>
        /// Read-only text age computed against the local DateTime.Today on every read, so the same
        /// row can report a higher age on a later day.
        /// </summary>
        public string Age
        {
            get
            {

                // -1 marks an unknown age: it stays -1 when DOB is null, and any helper result
                // below zero is also shown as empty.
                int age = -1;

                if(this.DOB.HasValue)
                {
                    age = TORVODEX.Shared.Helpers.Conversion.YearsDifference(this.DOB, DateTime.Today);
                }

                // Zero passes this test, so if the helper returns 0 the text is "0" rather than an
                // empty string.
                if(age > -1)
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
            get
            {
                return _gender;
            }

            set
            {
                _gender = value;
            }
        }

        public string Miscellaneous
        {
            get
            {
                return _miscellaneous;
            }
            set
            {
                _miscellaneous = value;
            }
        }

    }
}
