/*
 * Holds optional criteria for finding billing records, by billing, project or flight ID or by
 * flight fields, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ConciergeBillingFilter")]
    public class ConciergeBillingFilter
    {
        /// <summary>
        /// All three IDs are nullable and independent of one another.
        /// </summary>
        [DataMember] public Guid? BillingID { get; set; }
        [DataMember] public Guid? ProjectID { get; set; }
        [DataMember] public Guid? FlightID { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string FlightNo { get; set; }
        [DataMember] public string Origin { get; set; }
        [DataMember] public string Destination { get; set; }
        [DataMember] public DateTime? FlightDate { get; set; }
    }
}
