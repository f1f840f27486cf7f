// Stand-in for the LorneLio web API (not available here): the shape of data.json, the seed of the
// server's in-memory state (databases, users, airports, tails, flights, passengers, bags,
// trackings, rush tag counters, translations and settings).
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace LorneLioServer
{
    public class SeedData
    {
        public List<SeedDatabase> Databases { get; set; } = new List<SeedDatabase>();
        public List<SeedUser> Users { get; set; } = new List<SeedUser>();
        public List<SeedAirport> Airports { get; set; } = new List<SeedAirport>();
        public List<SeedTail> Tails { get; set; } = new List<SeedTail>();
        public List<SeedFlight> Flights { get; set; } = new List<SeedFlight>();
        /// <summary>Last rush bag tag number handed out, per carrier code.</summary>
        public Dictionary<string, int> RushBagTagCounters { get; set; } = new Dictionary<string, int>();
        /// <summary>Translation key -> culture -> text; en-us falls back to the key itself.</summary>
        public Dictionary<string, Dictionary<string, string>> Translations { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>Settings of the settings service, each with its values per item key.</summary>
        public TORVODEX.Shared.DTOs.Settings Settings { get; set; } = new TORVODEX.Shared.DTOs.Settings();
    }

    public class SeedDatabase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public List<string> CarrierCodes { get; set; } = new List<string>();
    }

    public class SeedUser
    {
        public string DatabaseCode { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsActive { get; set; } = true;
        public bool IsBrsEnabled { get; set; } = true;
        public bool IsPasswordExpired { get; set; }
    }

    public class SeedAirport
    {
        public string IATA { get; set; }
        public string AirportName { get; set; }
    }

    public class SeedTail
    {
        public string TailNo { get; set; }
        public List<SeedHold> Holds { get; set; } = new List<SeedHold>();
    }

    public class SeedHold
    {
        public Guid ID { get; set; }
        public string Hold { get; set; }
        public string Compartment { get; set; }
        public AircraftDirection Direction { get; set; }
        public int MaxWeight { get; set; }
        /// <summary>0 = no count limit.</summary>
        public int MaxBagCount { get; set; }
    }

    public class SeedFlight
    {
        public Guid ID { get; set; }
        public Guid SegmentID { get; set; }
        public string DatabaseCode { get; set; }
        public string CarrierCode { get; set; }
        public string FlightNo { get; set; }
        public string OriginIATA { get; set; }
        public string DestinationIATA { get; set; }
        public string TailNo { get; set; }
        public FlightStatus Status { get; set; }
        public bool IsContainerized { get; set; }
        public WeightUnit WeightUnits { get; set; }
        /// <summary>Local times "HH:mm" on the day the server starts; arrival before departure means the next day.</summary>
        public string DepartureTime { get; set; }
        public string ArrivalTime { get; set; }
        public List<SeedContainer> Containers { get; set; } = new List<SeedContainer>();
        public List<SeedPlannedLoad> PlannedLoads { get; set; } = new List<SeedPlannedLoad>();
        public List<SeedPassenger> Passengers { get; set; } = new List<SeedPassenger>();
        /// <summary>Bags not owned by a passenger (crew, rush, comat, comail).</summary>
        public List<SeedBag> OtherBags { get; set; } = new List<SeedBag>();
        public List<SeedTracking> Trackings { get; set; } = new List<SeedTracking>();
    }

    public class SeedContainer
    {
        public Guid ID { get; set; }
        public string Number { get; set; }
        public BagContainerType Type { get; set; }
        public bool IsPriority { get; set; }
        public bool IsClosed { get; set; }
        /// <summary>0 = no limit.</summary>
        public int MaxBagCount { get; set; }
        public int MaxWeight { get; set; }
    }

    public class SeedPlannedLoad
    {
        public string Compartment { get; set; }
        public int StandardBagCount { get; set; }
        public int HeavyBagCount { get; set; }
        public int GateCheckBagCount { get; set; }
        public int Weight { get; set; }
    }

    public class SeedPassenger
    {
        public Guid ID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        /// <summary>Check-in sequence number, none until checked in.</summary>
        public string SeqNo { get; set; }
        public bool IsCheckedIn { get; set; }
        public bool IsOnBoard { get; set; }
        public bool IsPriority { get; set; }
        public List<SeedBag> Bags { get; set; } = new List<SeedBag>();
    }

    public class SeedBag
    {
        public Guid ID { get; set; }
        public BagOwnerType OwnerType { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string BagNo { get; set; }
        public decimal Weight { get; set; }
        public bool IsHeavy { get; set; }
        public bool IsOversized { get; set; }
        public bool IsGateCheck { get; set; }
        public bool IsPriority { get; set; }
        public bool IsPrinted { get; set; } = true;
        public bool IsActivated { get; set; } = true;
        /// <summary>false = deactivated bag (scans are refused as inactive).</summary>
        public bool IsActive { get; set; } = true;
        public string Remarks { get; set; }
    }

    public class SeedTracking
    {
        public string BagNo { get; set; }
        public BagTrackingActivity Activity { get; set; }
        public string Airport { get; set; }
        public string Location { get; set; }
        public string SubLocation { get; set; }
        public int MinutesAgo { get; set; }
    }
}
