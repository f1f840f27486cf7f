/*
 * A list of PassengerAncillaryTaxReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryTaxReportList : List<PassengerAncillaryTaxReportItem>
    {
    }
}
