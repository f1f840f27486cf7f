/*
 * Holds load figures for one aircraft hold on a flight segment: bag counts by kind, weight and
 * maximum weight. Defaults of Guid.Empty, empty strings and BagLoadType.NotSet keep an unfilled
 * record free of nulls.
 */
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class FlightSegmentAircraftLoad
    {
        public Guid ID { get; set; } = Guid.Empty;
        public Guid FlightSegmentID { get; set; } = Guid.Empty;
        public Guid AircraftLoadID { get; set; } = Guid.Empty;
        public string AircraftHold { get; set; } = string.Empty;
        public BagLoadType Type { get; set; } = BagLoadType.NotSet;
        public int StandardBagCount { get; set; }
        public int HeavyBagCount { get; set; }
        public int GateCheckBagCount { get; set; }
        public int Weight { get; set; }
        public int MaxWeight { get; set; }
        public string Remarks { get; set; } = string.Empty;
    }
}
