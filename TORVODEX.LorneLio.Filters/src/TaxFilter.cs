/*
 * Holds optional tax criteria as a data contract: ID, carrier code, tax code, origin country and
 * airport, and an active flag, each nullable.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TaxFilter")]
	public class TaxFilter
	{
		[DataMember]
		public Guid? TaxID { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string OriginCountry { get; set; }

		[DataMember]
		public string OriginAirport { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
    }
}
