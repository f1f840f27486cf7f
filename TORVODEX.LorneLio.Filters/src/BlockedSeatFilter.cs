/*
 * Holds optional blocked seat criteria: blocked seat, flight, flight segment and passenger IDs, a
 * seat number, block kind flags, an airport and an expiry flag.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "BlockedSeatFilter")]
    public class BlockedSeatFilter
    {
        [DataMember]
        public Guid? BlockedSeatID { get; set; }
        [DataMember]
        public Guid? FlightID { get; set; }
        [DataMember]
        public Guid? FlightSegmentID { get; set; }
        [DataMember]
        public Guid? PassengerID { get; set; }
        [DataMember]
        public string SeatNo { get; set; }
        /// <summary>
        /// The hard-block and airport-block flags are separate nullable bools, and the class does
        /// not stop both from being set.
        /// </summary>
        [DataMember]
        public bool? IsHardBlock { get; set; }
        [DataMember]
        public bool? IsAirportBlock { get; set; }
        [DataMember]
        public string Airport { get; set; }
        /// <summary>
        /// Null means the expiry state was not given, which differs from false.
        /// </summary>
        [DataMember]
        public bool? IsExpired { get; set; }
    }

}
