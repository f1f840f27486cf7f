/*
 * Holds optional criteria for querying bag messages as a serializable data contract, with no logic
 * of its own.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;


namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "BagMessageFilter")]
    public class BagMessageFilter
    {
        /// <summary>
        /// Both ends of the time window are nullable and independent, and nothing here checks that
        /// the start comes before the end.
        /// </summary>
        [DataMember] public DateTime? StartTimestampUTC { get; set; }
        [DataMember] public DateTime? EndTimestampUTC { get; set; }
        [DataMember] public Guid? FlightID { get; set; }
        [DataMember] public Guid? FlightSegmentID { get; set; }
        [DataMember] public Guid? PassengerID { get; set; }

        [DataMember] public string RecipientAirport { get; set; }
        [DataMember] public string RecipientAddress { get; set; }
        [DataMember] public bool? IsTerminating { get; set; }
    }
}
