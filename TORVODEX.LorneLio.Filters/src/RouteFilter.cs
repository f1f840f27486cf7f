/*
 * Holds optional route criteria as a data contract: route and route group IDs, a carrier code and
 * two airport IATA codes, all nullable.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "RouteFilter")]
	public class RouteFilter
	{
		[DataMember]
		public Guid? RouteID { get; set; }

		[DataMember]
		public Guid? RouteGroupID { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string AirportIATA1 { get; set; }

		[DataMember]
		public string AirportIATA2 { get; set; }
	}
}
