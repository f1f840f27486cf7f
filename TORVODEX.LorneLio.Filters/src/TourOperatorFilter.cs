/*
 * Holds optional tour operator criteria as a data contract: ID, code and name, each nullable.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TourOperatorFilter")]
	public class TourOperatorFilter
	{
		[DataMember]
		public Guid? TourOperatorID { get; set; }

		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Name { get; set; }
	}
}
