/*
 * Names a List of WeightDistributionReportItem; it adds no members or behavior.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WeightDistributionReportList : List<WeightDistributionReportItem>
    {
        public WeightDistributionReportList() { }
    }
}
