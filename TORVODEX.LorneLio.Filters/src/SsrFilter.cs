/*
 * Holds an optional Ssr ID and an optional owner ID as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SsrFilter")]
	public class SsrFilter
	{
		[DataMember]
		public Guid? SsrID { get; set; }

		[DataMember]
		public Guid? OwnerID { get; set; }
	}
}
