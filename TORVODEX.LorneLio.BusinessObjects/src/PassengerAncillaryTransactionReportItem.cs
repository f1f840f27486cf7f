/*
 * Holds one ancillary sales transaction row for a report. It stores the ID, the PNR, passengers,
 * charges and payments as ready-made text, the currency, waived, cash and credit amounts, the user
 * who made the transaction, and refund details. Each Display property prefixes the currency symbol
 * and formats its amount with n2. TotalAmount is derived from cash plus credit on every read, not
 * stored. TransactionID turns the stored Guid into uppercase text.
 */
using System;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryTransactionReportItem
    {
        private Guid _id;
        private string _pnr;
        private string _passengers;
        private string _charges;
        private string _payments;
        private string _currencyCode;
        private string _currencySymbol;
        private decimal _waivedAmount;
        private decimal _cashAmount;
        private decimal _creditAmount;
        private string _transactionBy;
        private bool _isRefunded;
        private string _refundRemarks;
        private string _refundedBy;


        /// <summary>
        /// Every string starts empty and every amount starts at zero, so every Display property
        /// formats cleanly on a new row.
        /// </summary>
        public PassengerAncillaryTransactionReportItem()
        {
            _id = Guid.Empty;
            _pnr = string.Empty;
            _passengers = string.Empty;
            _charges = string.Empty;
            _payments = string.Empty;
            _currencyCode = string.Empty;
            _currencySymbol = string.Empty;
            _waivedAmount = 0;
            _cashAmount = 0;
            _creditAmount = 0;
            _transactionBy = string.Empty;
            _isRefunded = false;
            _refundRemarks = string.Empty;
            _refundedBy = string.Empty;
        }


        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }


        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }


        public string Passengers
        {
            get { return _passengers; }
            set { _passengers = value; }
        }


        /// <summary>
        /// Convert.ToString on a Guid gives the hyphenated 36-character form in lowercase hex, and
        /// ToUpper makes it uppercase.
        /// </summary>
        public string TransactionID
        {
            get { return Convert.ToString(_id).ToUpper(); }
        }


        public string Charges
        {
            get { return _charges; }
            set { _charges = value; }
        }


        public string Payments
        {
            get { return _payments; }
            set { _payments = value; }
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


        /// <summary>
        /// Cash plus credit, for example 20.00 + 30.00 = 50.00. WaivedAmount is not added, and
        /// there is no setter.
        /// </summary>
        public decimal TotalAmount
        {
            get { return (_cashAmount + _creditAmount); }
        }


        /// <summary>
        /// Formats the derived TotalAmount, so it changes whenever CashAmount or CreditAmount
        /// changes.
        /// </summary>
        public string TotalAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, TotalAmount); }
        }


        public string TransactionBy
        {
            get { return _transactionBy; }
            set { _transactionBy = value; }
        }


        /// <summary>
        /// A plain flag. RefundRemarks and RefundedBy are stored on their own and are not checked
        /// against it.
        /// </summary>
        public bool IsRefunded
        {
            get { return _isRefunded; }
            set { _isRefunded = value; }
        }


        public string RefundRemarks
        {
            get { return _refundRemarks; }
            set { _refundRemarks = value; }
        }


        public string RefundedBy
        {
            get { return _refundedBy; }
            set { _refundedBy = value; }
        }
    }
}
