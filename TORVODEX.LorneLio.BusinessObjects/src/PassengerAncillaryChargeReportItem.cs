/*
 * Holds one charge's row in an ancillary report: its ID, name, type, category code, currency,
 * count, and its waived and charged amounts. The two Display properties prefix the currency symbol
 * and format the amount with n2. The constructor starts strings empty and numbers at zero, so a
 * new row displays as the symbol followed by "0.00". Nothing here ties the count to the amounts;
 * both are stored exactly as set.
 */
using System;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryChargeReportItem
    {
        /// <summary>
        /// Guid.Empty until a caller assigns an ID.
        /// </summary>
        private Guid _chargeID;
        private string _chargeName;
        private string _chargeType;
        private string _chargeCategoryCode;
        private string _currencyCode;
        private string _currencySymbol;
        private int _chargeCount;
        private decimal _waivedAmount;
        private decimal _chargedAmount;


        public PassengerAncillaryChargeReportItem()
        {
            _chargeID = Guid.Empty;
            _chargeName = string.Empty;
            _chargeType = string.Empty;
            _chargeCategoryCode = string.Empty;
            _currencyCode = string.Empty;
            _currencySymbol = string.Empty;
            _chargeCount = 0;
            _waivedAmount = 0;
            _chargedAmount = 0;
        }


        public Guid ChargeID
        {
            get { return _chargeID; }
            set { _chargeID = value; }
        }


        public string ChargeName
        {
            get { return _chargeName; }
            set { _chargeName = value; }
        }


        public string ChargeType
        {
            get { return _chargeType; }
            set { _chargeType = value; }
        }


        public string ChargeCategoryCode
        {
            get { return _chargeCategoryCode; }
            set { _chargeCategoryCode = value; }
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


        public int ChargeCount
        {
            get { return _chargeCount; }
            set { _chargeCount = value; }
        }


        public decimal WaivedAmount
        {
            get { return _waivedAmount; }
            set { _waivedAmount = value; }
        }


        /// <summary>
        /// Uses the same layout as ChargeAmountDisplay, for example "$" and 12.5 give "$12.50"
        /// under en-US.
        /// </summary>
        public string WaivedAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _waivedAmount); }
        }


        /// <summary>
        /// The public name is ChargeAmount, but the value is stored in _chargedAmount.
        /// ChargeAmountDisplay reads that same field.
        /// </summary>
        public decimal ChargeAmount
        {
            get { return _chargedAmount; }
            set { _chargedAmount = value; }
        }


        /// <summary>
        /// Formats _chargedAmount directly, so it always matches ChargeAmount.
        /// </summary>
        public string ChargeAmountDisplay
        {
            get { return string.Format("{0}{1:n2}", _currencySymbol, _chargedAmount); }
        }
    }
}
