/*
 * A plain list of AircraftLoad items with no members of its own.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class AircraftLoads : List<ViewModels.AircraftLoad>
    {
    }
}
