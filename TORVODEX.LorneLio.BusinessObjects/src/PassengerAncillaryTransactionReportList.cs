/*
 * A list of PassengerAncillaryTransactionReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryTransactionReportList : List<PassengerAncillaryTransactionReportItem>
    {
    }
}
