/*
 * Carries the reconciliation summary for one flight: identity and times, passenger counts, and bag
 * counts and weights at each handling stage, along with the detail lists behind them. It computes
 * nothing itself. BagExceptions reads its two exception lists.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagReconciliation
    {
        public string CarrierCode { get; set; }
        public string FlightNo { get; set; }
        public string TailNo { get; set; }
        public string OriginIATA { get; set; }
        public string DestinationIATA { get; set; }
        public DateTime? ScheduledDepartureTime { get; set; }
        public DateTime? ScheduledArrivalTime { get; set; }
        public DateTime? EstimatedDepartureTime { get; set; }
        public DateTime? EstimatedArrivalTime { get; set; }
        /// <summary>
        /// The unit for every *Weight figure below, each held as a whole number.
        /// </summary>
        public Shared.Enums.WeightUnit WeightUnits { get; set; }

        /// <summary>
        /// Passenger counts in complementary pairs: checked in or not, and on board or not.
        /// </summary>
        public int CheckedInPassengersCount { get; set; }
        public int NotCheckedInPassengerCount { get; set; }
        public int OnBoardPassengersCount { get; set; }
        public int NotOnBoardPassengersCount { get; set; }

        /// <summary>
        /// Bag totals split by kind: checked, gate and miscellaneous.
        /// </summary>
        public int CheckedBagsCount { get; set; }
        public int CheckedBagsWeight { get; set; }
        public int GateBagsCount { get; set; }
        public int GateBagsWeight { get; set; }
        public int MiscellaneousBagsCount { get; set; }
        public int MiscellaneousBagsWeight { get; set; }

        /// <summary>
        /// From here on each stage has a count and weight pair for bags that reached it and for
        /// bags that did not; loading also tracks offloaded bags.
        /// </summary>
        public int SortedBagsCount { get; set; }
        public int SortedBagsWeight { get; set; }
        public int NotSortedBagsCount { get; set; }
        public int NotSortedBagsWeight { get; set; }

        public int LoadedBagsCount { get; set; }
        public int LoadedBagsWeight { get; set; }
        public int NotLoadedBagsCount { get; set; }
        public int NotLoadedBagsWeight { get; set; }
        public int OffloadedBagsCount { get; set; }
        public int OffloadedBagsWeight { get; set; }

        public int UnloadedBagsCount { get; set; }
        public int UnloadedBagsWeight { get; set; }
        public int NotUnloadedBagsCount { get; set; }
        public int NotUnloadedBagsWeight { get; set; }

        public int DeliveredBagsCount { get; set; }
        public int DeliveredBagsWeight { get; set; }
        public int NotDeliveredBagsCount { get; set; }
        public int NotDeliveredBagsWeight { get; set; }

        public AircraftLoads AircraftLoads { get; set; }
        public BagContainers BagContainers { get; set; }
        public BagTrackingActivityError LastTrackingActivityError { get; set; }
        public Bag LastScannedBag { get; set; }
        public Breakdowns Breakdowns { get; set; }
        /// <summary>
        /// Bags not loaded although their passenger is on board, and bags loaded although their
        /// passenger is not.
        /// </summary>
        public Bags NotLoadedBagsForOnBoardPassengers { get; set; }
        public Bags LoadedBagsForNotOnBoardPassengers { get; set; }
    }
}
