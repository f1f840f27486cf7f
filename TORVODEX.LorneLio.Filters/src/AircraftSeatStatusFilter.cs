/*
 * Carries a single optional seat status ID as a data contract.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftSeatStatusFilter")]
    public class AircraftSeatStatusFilter
    {
        [DataMember]
        public Guid? AircraftSeatStatusID { get; set; }
    }

}
