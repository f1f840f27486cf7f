/*
 * Carries one row per ancillary charge for a report, with its type, name, description, the amount
 * before any waiver, the amount waived and who waived it, and a list type that holds the rows in
 * the order they are added. Each property is a plain get and set over its field with no checks or
 * arithmetic, so the row keeps no net amount; a caller that needs one subtracts, for example 50.00
 * original less 20.00 waived gives 30.00.
 */
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// One report row for an ancillary charge, with the amount before any waiver and the part
    /// waived.
    /// </summary>
    public class AncillaryChargeReportItem
    {
        #region Private fields
        private AncillaryChargeType _chargeType;
        private string _chargeName;
        private string _description;
        private decimal _originalAmount;
        private decimal _waivedAmount;
        private string _waivedBy;
        #endregion

        #region Constructors
        public AncillaryChargeReportItem()
        {
            // A new row has no charge type and empty strings rather than nulls until the caller
            // fills them in.
            _chargeType = AncillaryChargeType.NotSet;
            _chargeName = string.Empty;
            _description = string.Empty;
            // Amounts are decimal so currency values keep exact cents.
            _originalAmount = 0.0m;
            _waivedAmount = 0.0m;
            _waivedBy = string.Empty;
        }
        #endregion

        #region Properties
        public AncillaryChargeType ChargeType
        {
            get { return _chargeType; }
            set { _chargeType = value; }
        }

        public string ChargeName
        {
            get { return _chargeName; }
            set { _chargeName = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public decimal OriginalAmount
        {
            get { return _originalAmount; }
            set { _originalAmount = value; }
        }

        /// <summary>
        /// Nothing ties the waived amount to the original amount, so any value, including one
        /// larger than the original, is stored as given.
        /// </summary>
        public decimal WaivedAmount
        {
            get { return _waivedAmount; }
            set { _waivedAmount = value; }
        }

        public string WaivedBy
        {
            get { return _waivedBy; }
            set { _waivedBy = value; }
        }
        #endregion
    }

    public class AncillaryChargeReportList : List<AncillaryChargeReportItem>
    {
        public AncillaryChargeReportList() : base()
        {
        }
    }
}
