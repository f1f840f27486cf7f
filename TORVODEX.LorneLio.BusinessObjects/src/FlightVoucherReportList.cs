/*
 * A list of FlightVoucherReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class FlightVoucherReportList : List<FlightVoucherReportItem>
    {
    }
}
