/*
 * Holds optional logo search criteria as a data contract, with both a single LogoID and a LogoIDs
 * list, either of which can be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "LogoFilter")]
	public class LogoFilter
	{
		[DataMember]
		public Guid? LogoID { get; set; }

		[DataMember]
		public List<Guid> LogoIDs { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string PectabLogoIndex { get; set; }
	}
}
