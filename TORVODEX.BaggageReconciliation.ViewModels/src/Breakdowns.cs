/*
 * A list of Breakdown items that can be constructed with or without a BagReconciliation.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Breakdowns : List<ViewModels.Breakdown>
    {
        public Breakdowns()
        {

        }

        public Breakdowns(BagReconciliation bagReconciliation)
        {
        }
    }
}
