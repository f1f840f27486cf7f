/*
 * A list of PassengerAncillaryPaymentReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryPaymentReportList : List<PassengerAncillaryPaymentReportItem>
    {
    }
}
