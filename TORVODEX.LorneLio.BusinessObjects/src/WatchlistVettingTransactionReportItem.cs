/*
 * Flattens one vetting transaction into a report row: its carrier code, name parts, birth date,
 * gender, remarks and import source, plus how many no-fly, prevent and selectee matches it had.
 * The copying constructor chains to the default one so every field gets its default before being
 * overwritten from the source. Age is derived from the birth date on each read.
 */
using System; 
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistVettingTransactionReportItem
    {
        private string _carrierCode;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private string _remarks;
        private string _importedFrom;
        /// <summary>
        /// Match counts per list. Zero is the default, and nothing here checks them for being
        /// negative or against any match lists.
        /// </summary>
        private int _noFlyMatches;
        private int _preventMatches;
        private int _selecteeMatches;

        public WatchlistVettingTransactionReportItem()
        {
            _carrierCode = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = null;
            _gender = string.Empty;
            _remarks = string.Empty;
            _importedFrom = string.Empty;
            _noFlyMatches = 0;
            _preventMatches = 0;
            _selecteeMatches = 0;
        }

        /// <summary>
        /// The : this() call runs the default constructor first; every field is then overwritten,
        /// so null strings from the source replace the empty defaults. A null argument throws a
        /// NullReferenceException at the first property read.
        /// </summary>
        public WatchlistVettingTransactionReportItem(WatchlistVettingTransaction watchlistVettingTransaction) : this()
        {
            _carrierCode = watchlistVettingTransaction.CarrierCode;
            _lastName = watchlistVettingTransaction.LastName;
            _firstName = watchlistVettingTransaction.FirstName;
            _middleName = watchlistVettingTransaction.MiddleName;
            _dob = watchlistVettingTransaction.DOB;
            _gender = watchlistVettingTransaction.Gender;
            _remarks = watchlistVettingTransaction.Remarks;
            _importedFrom = watchlistVettingTransaction.ImportedFrom;
            // The counts are copied once, so later changes to the source transaction do not reach
            // this row.
            _noFlyMatches = watchlistVettingTransaction.NoFlyMatchCount;
            _preventMatches = watchlistVettingTransaction.PreventMatchCount;
            _selecteeMatches = watchlistVettingTransaction.SelecteeMatchCount;
        }

        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }

            set
            {
                _carrierCode = value;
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
        /// Computed against the local DateTime.Today on every read and has no setter, so it can
        /// change between days without the row being touched.
        /// </summary>
        public string Age
        {
            get
            {

                // -1 marks an unknown age: it stays -1 when DOB is null, and a helper result below
                // zero also yields an empty string.
                int age = -1;

                if(this.DOB.HasValue)
                {
                    age = TORVODEX.Shared.Helpers.Conversion.YearsDifference(this.DOB, DateTime.Today);
                }

                // A result of 0 passes this test and prints as "0"; only values below zero give
                // empty text.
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

        public string Remarks
        {
            get
            {
                return _remarks;
            }

            set
            {
                _remarks = value;
            }
        }

        public string ImportedFrom
        {
            get
            {
                return _importedFrom;
            }

            set
            {
                _importedFrom = value;
            }
        }

        /// <summary>
        /// The setters accept any value, so a row edited after construction need not agree with the
        /// transaction it was built from.
        /// </summary>
        public int NoFlyMatches
        {
            get
            {
                return _noFlyMatches;
            }

            set
            {
                _noFlyMatches = value;
            }
        }

        public int PreventMatches
        {
            get
            {
                return _preventMatches;
            }

            set
            {
                _preventMatches = value;
            }
        }

        public int SelecteeMatches
        {
            get
            {
                return _selecteeMatches;
            }

            set
            {
                _selecteeMatches = value;
            }
        }
    }
}
