/*
 * Holds a flight segment's vouchers. It offers ID projections for lookups and attaches loaded
 * templates and passenger vouchers to each voucher by matching IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class FlightSegmentVouchers: BaseObjectList<FlightSegmentVoucher>
    {
        #region ************** Constructors **************
        public FlightSegmentVouchers()
        {
        }
        #endregion

        #region ************** Properties **************
        public List<Guid> FlightSegmentVoucherIDs
        {
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        public List<Guid> VoucherTemplateIDs
        {
            get
            {
                // Vouchers that have no template (Guid.Empty) are left out, so the list holds only
                // IDs worth loading.
                return this.Where(x => !x.VoucherTemplateID.Equals(Guid.Empty)).Select(x => x.VoucherTemplateID).Distinct().ToList();
            }
        }
        #endregion
        #region ************** Public Methods **************
        public void SetVoucherTemplates(VoucherTemplates voucherTemplates)
        {
            // A null or empty set leaves every voucher's current template untouched. Otherwise
            // each voucher's template is replaced, and it becomes null when no template ID
            // matches.
            if (voucherTemplates != null && voucherTemplates.Count > 0)
            { 
                foreach (var voucher in this)
                {
                    voucher.VoucherTemplate = voucherTemplates.SingleOrNull(x => x.ID.Equals(voucher.VoucherTemplateID));
                }
            }
        }

        public void SetPassengerVouchers(PassengerVouchers passengerVouchers)
        {
            if (passengerVouchers != null && passengerVouchers.Count > 0)
            {
                foreach (var voucher in this)
                {
                    // Each voucher's passenger vouchers are replaced by those whose
                    // FlightVoucherID equals its ID. A voucher with no match gets a result that
                    // holds none.
                    voucher.PassengerVouchers = passengerVouchers.Where(x => x.FlightVoucherID.Equals(voucher.ID)).ToObjectList<PassengerVoucher, PassengerVouchers>();
                }
            }
        }
        #endregion

    }
}
