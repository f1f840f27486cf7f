/*
 * A typed list of report rows that adds nothing to List.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryWaivedChargeReportList: List<PassengerAncillaryWaivedChargeReportItem>
    {

    }
}
