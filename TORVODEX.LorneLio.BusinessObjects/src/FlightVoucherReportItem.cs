/*
 * Holds one voucher type's report row: its setup (type, name, billing target, texts, validity
 * days, currency and face amount), its issue and void counts, and the passenger vouchers under it.
 * Most properties are plain storage. Two are derived on each read: an expiry date counted from the
 * current clock, and the total face value issued. The constructor starts strings empty, numbers at
 * zero and the type at MCO. It also creates an empty PassengerVouchers list, so callers can add to
 * it at once without a null check.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class FlightVoucherReportItem
    {
        private Guid _id;
        private VoucherType _type;
        private string _name;
        private string _invoiceTo;
        private string _description;
        private string _smallPrint;
        private int _daysValid;
        private string _currencyCode;
        private decimal _amount;
        private string _createdBy;
        private int _numberIssued;
        private int _numberVoid;
        private PassengerVoucherReportList _passengerVouchers;


        public FlightVoucherReportItem()
        {
            _id = Guid.Empty;
            _type = VoucherType.MCO;
            _name = string.Empty;
            _invoiceTo = string.Empty;
            _description = string.Empty;
            _smallPrint = string.Empty;
            _daysValid = 0;
            _currencyCode = string.Empty;
            _amount = 0;
            _createdBy = string.Empty;
            _numberIssued = 0;
            _numberVoid = 0;
            // Creating the list here means PassengerVouchers starts non-null, though the setter
            // still accepts null.
            _passengerVouchers = new PassengerVoucherReportList();
        }


        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }


        public VoucherType Type
        {
            get { return _type; }
            set { _type = value; }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public string InvoiceTo
        {
            get { return _invoiceTo; }
            set { _invoiceTo = value; }
        }


        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }


        public string SmallPrint
        {
            get { return _smallPrint; }
            set { _smallPrint = value; }
        }


        public int DaysValid
        {
            get { return _daysValid; }
            set { _daysValid = value; }
        }


        /// <summary>
        /// Gives the date DaysValid days from now, formatted as ddMMMyyyy by the shared Formatting
        /// helper.
        /// </summary>
        public string DaysValidString
        {
            // DateTime.Now is read on every get, so the text moves with the clock. DaysValid 0
            // gives today's date, and a negative value gives a past date.
            get { return Formatting.FormatDate(DateTime.Now.AddDays(_daysValid), DateFormat.ddMMMyyyy); }
        }


        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }


        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }


        /// <summary>
        /// Face amount times issue count, for example 25.00 × 4 = 100.00. NumberVoid plays no part
        /// in the product.
        /// </summary>
        public decimal TotalAmountIssued
        {
            get { return _amount * _numberIssued; }
        }


        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }


        public int NumberIssued
        {
            get { return _numberIssued; }
            set { _numberIssued = value; }
        }


        public int NumberVoid
        {
            get { return _numberVoid; }
            set { _numberVoid = value; }
        }


        public PassengerVoucherReportList PassengerVouchers
        {
            get { return _passengerVouchers; }
            set { _passengerVouchers = value; }
        }
    }
}
