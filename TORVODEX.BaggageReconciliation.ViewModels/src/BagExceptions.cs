/*
 * Exposes the two exception bag lists of a BagReconciliation together with record-count captions
 * for them. The constructor assigns the list references, so later changes to those lists also show
 * here.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagExceptions
    {
        public BagExceptions(BagReconciliation bagReconciliation)
        {
            this.NotLoadedBagsForOnBoardPassengers = bagReconciliation.NotLoadedBagsForOnBoardPassengers;
            this.LoadedBagsForNotOnBoardPassengers = bagReconciliation.LoadedBagsForNotOnBoardPassengers;
        }

        public Bags NotLoadedBagsForOnBoardPassengers { get; set; }
        public string NotLoadedBagsForOnBoardPassengersCount
        {
            get
            {
                // A null list counts as 0, which gives "0 records".
                return $"{ this.NotLoadedBagsForOnBoardPassengers?.Count ?? 0} records";
            }
        }

        public Bags LoadedBagsForNotOnBoardPassengers { get; set; }
        public string LoadedBagsForNotOnBoardPassengersCount
        {
            get
            {
                return $"{this.LoadedBagsForNotOnBoardPassengers?.Count ?? 0} records";
            }
        }
    }
}
