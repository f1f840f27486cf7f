/*
 * Holds optional criteria for passenger security transactions as a data contract: transaction ID,
 * passenger ID, country entity and vet source, each nullable.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "PassengerSecurityTransactionFilter")]
	public class PassengerSecurityTransactionFilter
	{
		[DataMember]
		public Guid? PassengerSecurityTransactionID { get; set; }

		[DataMember]
		public Guid? PassengerID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

		[DataMember]
		public VetSource? Source { get; set; }
	}
}
