/*
 * Holds one tax line of an ancillary report: code, number, rate and amount. The rate is also shown
 * as a percent string with three decimals.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryTaxReportItem
    {
        private string _taxCode;
        private string _taxNumber;
        private decimal _taxRate;
        private decimal _taxAmount;


        public PassengerAncillaryTaxReportItem()
        {
            _taxCode = string.Empty;
            _taxNumber = string.Empty;
            _taxRate = 0;
            _taxAmount = 0;
        }


        public string TaxCode
        {
            get { return _taxCode; }
            set { _taxCode = value; }
        }


        public string TaxNumber
        {
            get { return _taxNumber; }
            set { _taxNumber = value; }
        }


        public decimal TaxRate
        {
            get { return _taxRate; }
            set { _taxRate = value; }
        }


        /// <summary>
        /// Appends "%" without multiplying, so the rate must already be a percentage. 8.25 shows as
        /// "8.250%", while 0.0825 would show as "0.083%".
        /// </summary>
        public string TaxRateDisplay
        {
            get { return string.Format("{0}%", _taxRate.ToString("0.000")); }
        }


        public decimal TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }
    }
}
