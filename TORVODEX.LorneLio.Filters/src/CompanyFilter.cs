/*
 * Holds optional company search criteria as a serializable data contract, with no logic of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CompanyFilter")]
    public class CompanyFilter
    {
        [DataMember] public Guid? CompanyID { get; set; }
        /// <summary>
        /// This list is null until assigned. A single CompanyID may be set alongside it, and
        /// nothing here reconciles the two.
        /// </summary>
        [DataMember] public List<Guid> CompanyIDs { get; set; }
        [DataMember] public string CompanyCode { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string ActiveDirectoryName { get; set; }
        [DataMember] public bool? IsActive { get; set; }
    }
}
