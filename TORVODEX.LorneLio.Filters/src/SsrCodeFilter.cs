/*
 * Holds optional Ssr code criteria as a data contract: ID, one carrier code or a list of them, the
 * code itself, its category ID and an active flag, each nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SsrCodeFilter")]
    public class SsrCodeFilter
    {
        [DataMember]
        public Guid? SsrCodeID { get; set; }

        [DataMember]
        public string CarrierCode { get; set; }

        [DataMember]
        public List<string> CarrierCodes { get; set; }

        [DataMember]
        public string SsrCode { get; set; }

        [DataMember]
        public Guid? SsrCategoryID { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }
    }
}
