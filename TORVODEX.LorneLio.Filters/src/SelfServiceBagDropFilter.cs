/*
 * Holds optional self-service bag drop criteria as a data contract: ID, name, airport, carrier
 * code, username, password and session token, each of which can be null.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SelfServiceBagDropFilter")]
	public class SelfServiceBagDropFilter
	{
		[DataMember]
		public Guid? SbdID { get; set; }

		[DataMember]
		public string SbdName { get; set; }

		[DataMember]
		public string Airport { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public Guid? SessionToken { get; set; }
	}
}
