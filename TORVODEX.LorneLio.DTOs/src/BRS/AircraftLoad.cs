/*
 * Describes one aircraft load area, with its compartment, hold, direction, weight unit, maximum
 * weight and load percentage. It also holds two FlightSegmentAircraftLoad entries, planned and
 * BRS, and three BagLoad snapshots: planned, BRS and final.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class AircraftLoad
    {
        public Guid ID { get; set; }
        public string Compartment { get; set; }
        public string Hold { get; set; }
        public AircraftDirection Direction { get; set; }
        public WeightUnit WeightUnits { get; set; }
        public int MaxWeight { get; set; }
        public decimal LoadPercentage { get; set; }
        public FlightSegmentAircraftLoad PlannedAircraftLoad { get; set; }
        /// <summary>
        /// PlannedAircraftLoad and BrsAircraftLoad share one type, so only the property name tells
        /// them apart.
        /// </summary>
        public FlightSegmentAircraftLoad BrsAircraftLoad { get; set; }
        public BagLoad PlannedBagLoad { get; set; }
        public BagLoad BrsBagLoad { get; set; }
        /// <summary>
        /// FinalBagLoad has no aircraft-load counterpart; only the bag loads have a final snapshot.
        /// </summary>
        public BagLoad FinalBagLoad { get; set; }
    }
}
