/*
 * Gathers one flight's bag reconciliation view: carrier, flight and tail numbers, route, times and
 * weight unit. It holds four passenger counts split by check-in and boarding, and bag loads broken
 * down by category, aircraft load and sortation container. It also carries the last scanned bag
 * with the last tracking error, plus two lists of bags whose load state does not match the owner's
 * boarding state.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagReconciliation
    {
        public string CarrierCode { get; set; }
        public string FlightNo { get; set; }
        public string TailNo { get; set; }
        public string OriginIATA { get; set; }
        public string DestinationIATA { get; set; }
        /// <summary>
        /// All four scheduled and estimated times are nullable, so any of them may be absent.
        /// </summary>
        public DateTime? ScheduledDepartureTime { get; set; }
        public DateTime? ScheduledArrivalTime { get; set; }
        public DateTime? EstimatedDepartureTime { get; set; }
        public DateTime? EstimatedArrivalTime { get; set; }
        public WeightUnit WeightUnits { get; set; }
        /// <summary>
        /// The counts come as two complementary pairs: checked in against not checked in, and on
        /// board against not on board.
        /// </summary>
        public int CheckedInPassengersCount { get; set; }
        public int NotCheckedInPassengersCount { get; set; }
        public int OnBoardPassengersCount { get; set; }
        public int NotOnBoardPassengersCount { get; set; }
        public List<BagLoadBreakdownItem> DetailedBagLoadBreakdown { get; set; }
        public AircraftLoads AircraftLoadBreakdown { get; set; }
        public BagContainers SortationBagBreakdown { get; set; }
        public BagTrackingActivityError LastTrackingActivityError { get; set; }
        public Bag LastScannedBag { get; set; }
        /// <summary>
        /// These two lists are mirror cases: unloaded bags of boarded passengers, and loaded bags
        /// of passengers not on board.
        /// </summary>
        public Bags NotLoadedBagsForOnBoardPassengers { get; set; }
        public Bags LoadedBagsForNotOnBoardPassengers { get; set; }
    }
}
