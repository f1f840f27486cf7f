/*
 * Wraps one optional blocked-seat status for serialized queries; a null status leaves it unset.
 */
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftBlockedSeatStatusFilter")]
    public class AircraftBlockedSeatStatusFilter
    {
        [DataMember]
        public AircraftBlockedSeatStatus? Status { get; set; }
    }

}
