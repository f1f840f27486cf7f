/*
 * Describes one sortation container or cart on a flight segment, with its running bag count and
 * weight in the given unit. BagTrackingDetails turns it into captions, and Parameters.BagContainer
 * holds the one selected.
 */
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagContainer
    {
        public Guid ID { get; set; }
        public Guid FlightSegmentID { get; set; }
        public BagContainerType Type { get; set; }
        public string Number { get; set; }
        public bool IsPriority { get; set; }
        public BagContainerStatus Status { get; set; }
        public int BagsCount { get; set; }
        public int BagsWeight { get; set; }
        public Shared.Enums.WeightUnit WeightUnits { get; set; }
    }
}
