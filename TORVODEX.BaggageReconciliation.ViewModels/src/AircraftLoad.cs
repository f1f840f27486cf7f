/*
 * Holds one aircraft compartment's load figures for display: its capacity, a planned and a Brs
 * load, each as a FlightSegmentAircraftLoad with its own bag count and weight, and actual counts.
 * BagTrackingDetails shows either the planned or the Brs pair and checks that weight against
 * MaxWeight.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class AircraftLoad
    {
        public Guid ID { get; set; }
        public string Compartment { get; set; }
        public AircraftDirection Direction { get; set; }
        public WeightUnit WeightUnits { get; set; }
        public int MaxWeight { get; set; }
        public int LoadPercentage { get; set; }
        public FlightSegmentAircraftLoad PlannedAircraftLoad { get; set; }
        public int PlannedLoadBagsCount { get; set; }
        public int PlannedLoadBagsWeight { get; set; }
        public FlightSegmentAircraftLoad BrsAircraftLoad { get; set; }
        public int BrsLoadBagsCount { get; set; }
        public int BrsLoadBagsWeight { get; set; }
        public int ActualLoadBagsCount { get; set; }
        public int ActualLoadBagsWeight { get; set; }
    }
}
