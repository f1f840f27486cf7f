/*
 * A plain list of passenger voucher rows with no filtering or totals.
 */
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Extensions;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerVoucherReportList : List<PassengerVoucherReportItem>
    {
        public PassengerVoucherReportList()
        {
        }
    }
}
