/*
 * Holds one charge-category row of an ancillary report: a category code, a count, waived, cash,
 * credit and total amounts, and an average per passenger. Each Display property puts the currency
 * symbol in front of its amount, formatted with n2. TotalAmount is stored on its own and is not
 * computed from cash and credit here. AveragePerPax is normally filled in by
 * PassengerAncillaryChargeCategoryReportList.SetAveragePerPax, after TotalAmount has been set.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryChargeCategoryReportItem
    {
        private string _chargeCategoryCode;
        private int _chargeCategoryCount;
        private string _currencyCode;
        private string _currencySymbol;
        private decimal _waivedAmount;
        private decimal _cashAmount;
        private decimal _creditAmount;
        private decimal _totalAmount;
        private decimal _averagePerPax;


        /// <summary>
        /// All amounts start at zero and all strings start empty. A new row therefore displays as
        /// the symbol followed by "0.00".
        /// </summary>
        public PassengerAncillaryChargeCategoryReportItem()
        {
            _chargeCategoryCode = string.Empty;
            _chargeCategoryCount = 0;
            _currencyCode = string.Empty;
            _currencySymbol =string.Empty;
            _waivedAmount = 0;
            _cashAmount = 0;
            _creditAmount = 0;
            _totalAmount = 0;
            _averagePerPax = 0;
        }


        public string ChargeCategoryCode
        {
            get { return _chargeCategoryCode; }
            set { _chargeCategoryCode = value; }
        }


        public int ChargeCategoryCount
        {
            get { return _chargeCategoryCount; }
            set { _chargeCategoryCount = value; }
        }


        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }


        public string CurrencySymbol
        {
            get { return _currencySymbol; }
            set { _currencySymbol = value; }
        }


        public decimal WaivedAmount
        {
            get { return _waivedAmount; }
            set { _waivedAmount = value; }
        }


        /// <summary>
        /// The n2 format adds group separators and two decimals by the current culture. Under
        /// en-US, "$" and 1234.5 give "$1,234.50".
        /// </summary>
        public string WaivedAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _waivedAmount); }
        }


        public decimal CashAmount
        {
            get { return _cashAmount; }
            set { _cashAmount = value; }
        }


        public string CashAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _cashAmount); }
        }


        public decimal CreditAmount
        {
            get { return _creditAmount; }
            set { _creditAmount = value; }
        }


        public string CreditAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _creditAmount); }
        }


        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }


        /// <summary>
        /// Formats the stored TotalAmount. Changing CashAmount or CreditAmount does not update this
        /// text.
        /// </summary>
        public string TotalAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _totalAmount); }
        }


        /// <summary>
        /// Stays zero until SetAveragePerPax runs on the list that holds this row.
        /// </summary>
        public decimal AveragePerPax
        {
            get { return _averagePerPax; }
            set { _averagePerPax = value; }
        }
    }
}
