/*
 * Holds optional route group criteria as a data contract. CarrierCode takes one code and
 * CarrierCodes a list, and any member may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "RouteGroupFilter")]
	public class RouteGroupFilter
	{
		[DataMember]
		public Guid? RouteGroupID { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

        [DataMember]
        public List<string> CarrierCodes { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
	}
}
