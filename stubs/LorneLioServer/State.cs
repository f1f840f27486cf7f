// Stand-in for the LorneLio web API (not available here): the live in-memory records the server
// keeps (flights with their bags and the trackings recorded against them).
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;

namespace LorneLioServer
{
    public class FlightState
    {
        public SeedFlight Seed { get; set; }
        public DateTime ScheduledDepartureTime { get; set; }
        public DateTime ScheduledArrivalTime { get; set; }
        public List<SeedHold> Holds { get; set; } = new List<SeedHold>();
        public List<BagState> Bags { get; set; } = new List<BagState>();
        public Dictionary<string, Guid> PlannedLoadIDs { get; set; } = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase);
    }

    public class BagState
    {
        public Guid ID { get; set; }
        public Guid FlightID { get; set; }
        public BagOwnerType OwnerType { get; set; }
        public Guid OwnerID { get; set; }
        /// <summary>The owning passenger, null for crew, rush, comat and comail bags.</summary>
        public SeedPassenger Passenger { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string BagNo { get; set; }
        public decimal Weight { get; set; }
        public bool IsHeavy { get; set; }
        public bool IsOversized { get; set; }
        public bool IsGateCheck { get; set; }
        public bool IsPriority { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsActivated { get; set; }
        public bool IsActive { get; set; } = true;
        public bool IsDeleted { get; set; }
        public string Remarks { get; set; }
        public List<TrackingState> Trackings { get; set; } = new List<TrackingState>();
    }

    public class TrackingState
    {
        public Guid ID { get; set; }
        public BagTrackingActivity Activity { get; set; }
        public string Airport { get; set; }
        public string Location { get; set; }
        public string SubLocation { get; set; }
        public DateTime TimestampUTC { get; set; }
        public string EnteredBy { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Where a bag is now, replayed from its trackings in order.
    /// </summary>
    public class BagPosition
    {
        public SeedContainer Cart { get; set; }
        public SeedHold Hold { get; set; }
        public bool IsOffloaded { get; set; }
        public bool IsUnloaded { get; set; }
        public bool IsDelivered { get; set; }

        public bool IsInUnloadingPhase { get { return Hold != null || IsUnloaded || IsDelivered; } }
    }
}
