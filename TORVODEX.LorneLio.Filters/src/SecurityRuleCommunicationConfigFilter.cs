/*
 * Holds optional criteria for security rule communication configs as a data contract, by rule type
 * and ID, route, carrier, transmission type and environment. Every member is nullable, so each can
 * be left unset.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SecurityRuleCommunicationConfigFilter")]
	public class SecurityRuleCommunicationConfigFilter
	{
		[DataMember]
		public Guid? SecurityRuleCommunicationConfigID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

        [DataMember]
        public SecurityRuleType? SecurityRuleType { get; set; }

		[DataMember]
		public Guid? SecurityRuleID { get; set; }

		[DataMember]
		public FlightType? FlightType { get; set; }

		[DataMember]
		public FlightRouting? FlightRouting { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		[DataMember]
		public List<string> CarrierCodes { get; set; }

		[DataMember]
		public ApisTransmissionType? TransmissionType { get; set; }

		/// <summary>
		/// The four Has...CommsInterface flags are separate nullable bools, so each can be true,
		/// false or null independently of the others.
		/// </summary>
		[DataMember]
		public bool? HasMqCommsInterface { get; set; }

		[DataMember]
		public bool? HasWebSvcCommsInterface { get; set; }

		[DataMember]
		public bool? HasEmailCommsInterface { get; set; }

		[DataMember]
		public bool? HasFtpCommsInterface { get; set; }

		[DataMember]
		public bool? IsProductionEnvironment { get; set; }
	}
}
