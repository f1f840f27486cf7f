/*
 * Carries optional criteria over overflight routings: an ID, the overflight country, and two
 * airport IATA codes, each paired with its country through the 1 or 2 suffix.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "OverflightRoutingFilter")]
	public class OverflightRoutingFilter {
		[DataMember]
		public Guid? OverflightRoutingID { get; set; }
		[DataMember]
		public string OverflightCountry { get; set; }
		[DataMember]
		public string AirportIATA1 { get; set; }
		[DataMember]
		public string AirportCountry1 { get; set; }
		[DataMember]
		public string AirportIATA2 { get; set; }
		[DataMember]
		public string AirportCountry2 { get; set; }
	}
}
