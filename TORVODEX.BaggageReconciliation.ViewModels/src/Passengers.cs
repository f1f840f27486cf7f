/*
 * A plain list of Passenger items with no members of its own.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Passengers : List<ViewModels.Passenger>
    {

    }
}
