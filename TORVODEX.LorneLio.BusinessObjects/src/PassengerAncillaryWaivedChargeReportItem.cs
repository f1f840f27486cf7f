/*
 * Holds one row of a waived ancillary charge report: passenger names, booking reference, three
 * amounts in one currency, and who waived the charge and why. The constructor sets every string to
 * empty and every amount to zero, so nothing reads as null unless a setter stores null. FullName
 * and the three display properties are worked out again on each read from the stored fields, so
 * they always show the latest values.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryWaivedChargeReportItem
    {
        #region Private Variables
        
        private String _seqNo;
        private String _pnr;
        private String _lastName;
        private String _firstName;
        private String _middleName;
        private String _currencyCode;
        private String _currencySymbol;
        private Decimal _originalAmount;
        private Decimal _waivedAmount;
        private Decimal _paidAmount;
        private String _waivedRemarks;
        private String _waivedBy;
        
        #endregion

        #region Constructors

        public PassengerAncillaryWaivedChargeReportItem()
        {
            _seqNo = string.Empty;
            _pnr = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _currencyCode = string.Empty;
            _currencySymbol = string.Empty;
            _originalAmount = 0;
            _waivedAmount = 0;
            _paidAmount = 0;
            _waivedRemarks = string.Empty;
            _waivedBy = string.Empty;
        }
        #endregion

        #region Public Properties

        public String SeqNo
        {
            get { return _seqNo; }
            set { _seqNo = value; }
        }

        public String PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        public String LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public String FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public String MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public string FullName
        {
            get
            {
                // Both names must be non-empty to get the combined form, e.g. LastName "A" and
                // FirstName "B" give "A / B". If FirstName is empty, "A" is returned, and if
                // LastName is empty, an empty string is returned even when FirstName is set.
                if (!string.IsNullOrEmpty(LastName) &&
                    !string.IsNullOrEmpty(FirstName))
                {
                    return string.Format("{0} / {1}", LastName, FirstName);
                }
                return LastName;
            }
        }

        public String CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }

        /// <summary>
        /// The symbol is shared by all three display properties, so changing it changes every
        /// formatted amount.
        /// </summary>
        public String CurrencySymbol
        {
            get { return _currencySymbol; }
            set { _currencySymbol = value; }
        }

        public Decimal OriginalAmount
        {
            get { return _originalAmount; }
            set { _originalAmount = value; }
        }

        public string OriginalAmountDisplay
        {
            // The symbol comes straight before the number with no space, and n2 adds group
            // separators and two decimals under the current culture, e.g. "$" and 1234.5 give
            // "$1,234.50".
            get { return string.Format("{0}{1:n2}", _currencySymbol, _originalAmount); }
        }

        public Decimal WaivedAmount
        {
            get { return _waivedAmount; }
            set { _waivedAmount = value; }
        }

        public string WaivedAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _waivedAmount); }
        }

        /// <summary>
        /// The paid amount is stored on its own and is not worked out from OriginalAmount minus
        /// WaivedAmount.
        /// </summary>
        public Decimal PaidAmount
        {
            get { return _paidAmount; }
            set { _paidAmount = value; }
        }

        public string PaidAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _paidAmount); }
        }

        public String WaivedRemarks
        {
            get { return _waivedRemarks; }
            set { _waivedRemarks = value; }
        }

        public String WaivedBy
        {
            get { return _waivedBy; }
            set { _waivedBy = value; }
        }

        #endregion
    }
}
