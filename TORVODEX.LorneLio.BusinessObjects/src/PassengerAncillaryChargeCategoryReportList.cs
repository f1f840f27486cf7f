/*
 * A list of charge-category rows that can spread each row's total across a passenger count.
 */
using System.Collections.Generic;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerAncillaryChargeCategoryReportList : List<PassengerAncillaryChargeCategoryReportItem>
    {
        public void SetAveragePerPax(int paxCount)
        {
            foreach (PassengerAncillaryChargeCategoryReportItem chargeCategory in this)
            {
                // A zero count sets 0 instead of dividing, which would throw
                // DivideByZeroException. A total of 150 with 4 passengers gives 37.5. The
                // TotalAmount values must be final before this call.
                if (paxCount == 0)
                {
                    chargeCategory.AveragePerPax = 0;
                }
                else
                {
                    chargeCategory.AveragePerPax = (chargeCategory.TotalAmount / paxCount);
                }
            }
        }
    }
}
