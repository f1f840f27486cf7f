/*
 * Holds optional carrier site criteria, an ID plus airport and carrier strings, as a serializable
 * data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CarrierSiteFilter")]
    public class CarrierSiteFilter
    {
        [DataMember] public Guid? CarrierSiteID { get; set; }
        [DataMember] public string Airport { get; set; }
        [DataMember] public string Carrier { get; set; }
    }
}
