/*
 * A data contract of optional voucher fields: template, segment and passenger IDs, carrier, type,
 * name, currency and three status flags. It has no logic, so any relation between the single ID
 * and the ID list is left to the code that reads it.
 */
using TORVODEX.LorneLio.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "VoucherFilter")]
    public class VoucherFilter
    {
        [DataMember]
        public Guid? VoucherTemplateID { get; set; }
        /// <summary>
        /// A null list and an empty list are separate states here, and both differ from leaving the
        /// single VoucherTemplateID null.
        /// </summary>
        [DataMember]
        public List<Guid> VoucherTemplateIDs { get; set; }
        [DataMember]
        public Guid? FlightSegmentVoucherID { get; set; }
        [DataMember]
        public Guid? FlightSegmentID { get; set; }
        [DataMember]
        public Guid? PassengerVoucherID { get; set; }
        [DataMember]
        public Guid? PassengerID { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public VoucherType? VoucherType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CurrencyCode { get; set; }
        [DataMember]
        public Boolean? IsDeleted { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
        [DataMember]
        public Boolean? IsVoid { get; set; }
    }
}
