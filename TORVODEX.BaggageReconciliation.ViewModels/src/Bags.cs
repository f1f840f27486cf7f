/*
 * A plain list of Bag items with no members of its own.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Bags : List<ViewModels.Bag>
    {
    }
}
