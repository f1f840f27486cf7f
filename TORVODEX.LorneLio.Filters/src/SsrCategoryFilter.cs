/*
 * Holds optional Ssr category criteria as a data contract. CarrierCode takes one code and
 * CarrierCodes a list, alongside ID, category code and name, all nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SsrCategoryFilter")]
    public class SsrCategoryFilter
    {
        [DataMember]
        public Guid? SsrCategoryID { get; set; }

        [DataMember]
        public string CarrierCode { get; set; }

        [DataMember]
        public string CategoryCode { get; set; }

        [DataMember]
        public List<string> CarrierCodes { get; set; }

        [DataMember]
        public string CategoryName { get; set; }
    }
}
