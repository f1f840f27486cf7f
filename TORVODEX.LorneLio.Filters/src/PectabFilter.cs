/*
 * Holds optional pectab search criteria as a data contract: one ID, an ID list, carrier, airport
 * and device type, each nullable.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "PectabFilter")]
	public class PectabFilter
	{
		[DataMember]
		public Guid? PectabID { get; set; }

		[DataMember]
		public List<Guid> PectabIDs { get; set; }

		[DataMember]
		public string Carrier { get; set; }

		[DataMember]
		public string Airport { get; set; }
		
		[DataMember]
		public DeviceType? DeviceType { get; set; }
	}
}
