/*
 * Holds optional work log criteria as a serializable data contract. A log can be reached by its
 * own ID, by its project, billing or work code, or by flight fields.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ConciergeWorkLogFilter")]
    public class ConciergeWorkLogFilter
    {
        [DataMember] public Guid? WorkLogID { get; set; }
        [DataMember] public Guid? ProjectID { get; set; }
        [DataMember] public Guid? BillingID { get; set; }
        [DataMember] public Guid? WorkCodeID { get; set; }
        /// <summary>
        /// This flag has three states: null leaves it unset, which is distinct from an explicit
        /// false.
        /// </summary>
        [DataMember] public bool? IsAdditionalWorkCode { get; set; }
        [DataMember] public Guid? FlightID { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string FlightNo { get; set; }
        [DataMember] public string Origin { get; set; }
        [DataMember] public string Destination { get; set; }
        [DataMember] public DateTime? FlightDate { get; set; }
    }
}
