/*
 * Holds optional criteria linking a flight segment to an aircraft load, by either side's ID, the
 * link's own ID or a nullable BagLoadType, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "FlightSegmentAircraftLoadFilter")]
    public class FlightSegmentAircraftLoadFilter
    {
        [DataMember] public Guid? FlightSegmentAircraftLoadID { get; set; }
        [DataMember] public Guid? FlightSegmentID { get; set; }
        [DataMember] public Guid? AircraftLoadID { get; set; }
        [DataMember] public BagLoadType? BagLoadType { get; set; }
    }
}
