/*
 * Holds optional concierge project criteria, a project ID, a carrier code and a flight date, as a
 * serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ConciergeProjectFilter")]
    public class ConciergeProjectFilter
    {
        [DataMember] public Guid? ProjectID { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public DateTime? FlightDate { get; set; }
    }
}
