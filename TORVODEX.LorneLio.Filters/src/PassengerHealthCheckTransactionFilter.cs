/*
 * Holds optional criteria for passenger health check transactions as a data contract, matching by
 * transaction, passenger, rule, country entity, verification status or attestation response, and
 * each member may be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "PassengerHealthCheckTransactionFilter")]
	public class PassengerHealthCheckTransactionFilter
	{
		[DataMember]
		public Guid? PassengerHealthCheckTransactionID { get; set; }

		[DataMember]
		public Guid? PassengerID { get; set; }

		[DataMember]
		public Guid? HealthCheckRuleID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

		[DataMember]
		public HealthCheckVerificationStatus? VerificationStatus { get; set; }

		[DataMember]
		public Guid? AttestationResponseID { get; set; }
	}
}
