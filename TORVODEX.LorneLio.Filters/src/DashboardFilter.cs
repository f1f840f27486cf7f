/*
 * Carries flight dashboard query criteria, together with paging, sorting and count options, as a
 * serializable data contract with no logic of its own. The filtering members are nullable or
 * strings, so unset ones travel as null. IncludeTotalCounts is a plain bool and always carries a
 * value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "DashboardFilter")]
    public class DashboardFilter
    {
        [DataMember] public Guid? FlightID { get; set; }
        [DataMember] public DateTime? ScheduledDepartureDate { get; set; }
        [DataMember] public DateTime? ScheduledDepartureStartDate { get; set; }
        [DataMember] public DateTime? ScheduledDepartureEndDate { get; set; }
        [DataMember] public FlightStatus? FlightStatus { get; set; }
        [DataMember] public List<FlightStatus> FlightStatuses { get; set; }
        [DataMember] public FlightType? FlightType { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string FlightNo { get; set; }
        [DataMember] public string MarketingCarrierCode { get; set; }
        [DataMember] public string MarketingFlightNo { get; set; }
        [DataMember] public DateTime? ScheduledDepartureTime { get; set; }
        [DataMember] public DateTime? ScheduledArrivalTime { get; set; }
        [DataMember] public string AirportIATA { get; set; }
        [DataMember] public string OriginIATA { get; set; }
        [DataMember] public string DestinationIATA { get; set; }
        [DataMember] public string TailNo { get; set; }
        [DataMember] public string DepartureTerminal { get; set; }
        [DataMember] public string DepartureGate { get; set; }
        [DataMember] public string ArrivalTerminal { get; set; }
        [DataMember] public string ArrivalGate { get; set; }
        /// <summary>
        /// BoardingTime is a string, unlike the DateTime members above it, so this class does no
        /// date parsing for it.
        /// </summary>
        [DataMember] public string BoardingTime { get; set; }
        [DataMember] public bool? PnlImported { get; set; }
        [DataMember] public bool? IsCancelled {get; set;}
        [DataMember] public bool? HasPassengers {get; set; }
        [DataMember] public bool? HasCrew {get; set; }
        [DataMember] public string Username {get; set;}
        /// <summary>
        /// This is the only non-nullable member. It defaults to false when not set and is always
        /// written when serialized.
        /// </summary>
        [DataMember] public bool IncludeTotalCounts {get; set; }
        /// <summary>
        /// These paging values are nullable and have no range check here, so a zero or negative
        /// page number or size passes through unchanged.
        /// </summary>
        [DataMember] public int? PageSize {get; set; }
        [DataMember] public int? PageNo {get; set;}
        [DataMember] public string SortColumn {get; set; }
        [DataMember] public string SortOrder { get; set; }
    }
}
