/*
 * Holds optional ticketing option criteria as a data contract: ID, name, ticketing type and active
 * flag, each of which can be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TicketingOptionFilter")]
	public class TicketingOptionFilter
	{
		[DataMember]
		public Guid? TicketingOptionID { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public TicketingType? Type { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
	}
}
