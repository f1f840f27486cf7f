/*
 * Holds the same optional carrier, country entity, transmission type and active flag criteria as
 * EmployeeSecurityRuleFilter, keyed by a master crew member security rule ID, as a data contract.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "MasterCrewMemberSecurityRuleFilter")]
	public class MasterCrewMemberSecurityRuleFilter
	{
		[DataMember]
		public Guid? MasterCrewMemberSecurityRuleID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public string CarrierCodes { get; set; }

		[DataMember]
		public ApisTransmissionType? TransmissionType { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
	}
}
