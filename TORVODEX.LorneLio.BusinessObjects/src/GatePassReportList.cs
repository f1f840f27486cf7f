/*
 * A list of GatePassReportItem rows, with no members of its own.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class GatePassReportList : List<GatePassReportItem>
    {
    }
}
