/*
 * Holds optional customer search criteria as a serializable data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CustomerFilter")]
    public class CustomerFilter
    {
        [DataMember] public Guid? CustomerID { get; set; }
        /// <summary>
        /// Neither list has an initializer, so both are null until assigned. Each list sits beside
        /// a single-value form of the same criterion.
        /// </summary>
        [DataMember] public List<Guid> CustomerIDs { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public List<string> CarrierCodes { get; set; }
        [DataMember] public string CustomerCode { get; set; }
        [DataMember] public string CustomerName { get; set; }
    }
}
