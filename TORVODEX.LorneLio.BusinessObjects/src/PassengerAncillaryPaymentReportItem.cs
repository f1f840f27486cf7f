/*
 * Holds one payment row of an ancillary report. It stores the payment type and account, amounts in
 * both a default currency and the charge currency, and the card processing fee in each currency.
 * Two values are derived: a "type(account)" label, and the default-currency amount with its fee
 * taken out. All numbers start at zero and all strings start empty.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryPaymentReportItem
    {
        private string _paymentType;
        private string _paymentAccount;
        private decimal _defaultCurrencyAmount;
        private decimal _chargeCurrencyAmount;
        private string _chargeCurrencyCode;
        private decimal _creditCardProcessingFeeDefaultCurrencyAmount;
        private decimal _creditCardProcessingFeeChargeCurrencyAmount;


        public PassengerAncillaryPaymentReportItem()
        {
            _paymentType = string.Empty;
            _paymentAccount = string.Empty;
            _defaultCurrencyAmount = 0;
            _chargeCurrencyAmount = 0;
            _chargeCurrencyCode = string.Empty;
            _creditCardProcessingFeeDefaultCurrencyAmount = 0;
            _creditCardProcessingFeeChargeCurrencyAmount = 0;
        }


        public string PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }


        public string PaymentAccount
        {
            get { return _paymentAccount; }
            set { _paymentAccount = value; }
        }


        /// <summary>
        /// Adds the account in parentheses, with no space, only when an account is present. Type
        /// "CC" with account "1234" gives "CC(1234)", and type "CASH" with no account gives "CASH".
        /// </summary>
        public string PaymentTypeAndAccount
        {
            get { return string.Format("{0}{1}", _paymentType, (string.IsNullOrEmpty(_paymentAccount) ? string.Empty : "(" + _paymentAccount + ")")); }
        }


        public decimal DefaultCurrencyAmount
        {
            get { return _defaultCurrencyAmount; }
            set { _defaultCurrencyAmount = value; }
        }


        public decimal ChargeCurrencyAmount
        {
            get { return _chargeCurrencyAmount; }
            set { _chargeCurrencyAmount = value; }
        }


        public string ChargeCurrencyCode
        {
            get { return _chargeCurrencyCode; }
            set { _chargeCurrencyCode = value; }
        }


        public decimal CreditCardProcessingFeeDefaultCurrencyAmount
        {
            get { return _creditCardProcessingFeeDefaultCurrencyAmount; }
            set { _creditCardProcessingFeeDefaultCurrencyAmount = value; }
        }


        public decimal CreditCardProcessingFeeChargeCurrencyAmount
        {
            get { return _creditCardProcessingFeeChargeCurrencyAmount; }
            set { _creditCardProcessingFeeChargeCurrencyAmount = value; }
        }


        /// <summary>
        /// Takes the default-currency fee out of the default-currency amount, for example 103.00 -
        /// 3.00 = 100.00. The charge-currency amounts are not used here.
        /// </summary>
        public decimal AncillaryChargeDefaultCurrencyAmount
        {
            get { return _defaultCurrencyAmount - _creditCardProcessingFeeDefaultCurrencyAmount; }            
        }
    }
}
