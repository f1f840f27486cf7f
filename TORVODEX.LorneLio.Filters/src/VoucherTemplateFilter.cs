/*
 * A smaller data contract of optional voucher-template fields, sharing the member names and types
 * used by VoucherFilter.
 */
using TORVODEX.LorneLio.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "VoucherTemplateFilter")]
    public class VoucherTemplateFilter
    {
        [DataMember]
        public Guid? VoucherTemplateID { get; set; }
        /// <summary>
        /// The list is nullable, so null, empty and populated lists each reach the receiver as
        /// distinct values.
        /// </summary>
        [DataMember]
        public List<Guid> VoucherTemplateIDs { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public VoucherType? VoucherType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
    }
}
