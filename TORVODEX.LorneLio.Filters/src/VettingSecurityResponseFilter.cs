/*
 * A data contract of optional vetting-response fields, including a nullable VetResult enum and
 * several three-state flags, with no behaviour of its own.
 */
using TORVODEX.LorneLio.Enums;
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "VettingSecurityResponseFilter")]
    public class VettingSecurityResponseFilter
    {
        [DataMember]
        public string CountryEntity { get; set; }
        [DataMember]
        public string ResponseCode { get; set; }
        [DataMember]
        public string DisplayCode { get; set; }
        [DataMember]
        public VetResult? VettingStatus { get; set; }
        /// <summary>
        /// With EmitDefaultValue left at its default, a null flag is still written as a nil
        /// element, so a receiver can tell absent from false.
        /// </summary>
        [DataMember]
        public Boolean? IsClearToBoard { get; set; }
        [DataMember]
        public Boolean? IsOutageResponse { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
    }
}
