/*
 * Serializable list of VoucherTemplate items; AddVoucher only forwards to the inherited Add, with
 * no checks for null or duplicates.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class VoucherTemplates : BaseObjectList<VoucherTemplate>
    {
        public VoucherTemplates()
        {
        }

        public void AddVoucher(VoucherTemplate voucherTemplate)
        {
            // add voucher
            Add(voucherTemplate);
        }
    }
}
