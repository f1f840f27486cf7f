/*
 * A list of PassengerAncillaryChargeReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryChargeReportList : List<PassengerAncillaryChargeReportItem>
    {
    }
}
