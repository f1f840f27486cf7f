/*
 * Holds optional profiling rule criteria as a data contract: rule ID, carrier code, and origin and
 * destination country entities and airports, each of which can be null.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "ProfilingRuleFilter")]
	public class ProfilingRuleFilter
	{
		[DataMember]
		public Guid? ProfilingRuleID { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string OriginCountryEntity { get; set; }

		[DataMember]
		public string DestinationCountryEntity { get; set; }

		[DataMember]
		public string OriginAirport { get; set; }

		[DataMember]
		public string DestinationAirport { get; set; }
	}
}
