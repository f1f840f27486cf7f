/*
 * Carries the same optional route, carrier and transmission criteria as
 * CrewMemberSecurityRuleFilter, keyed by a passenger security rule ID, as a data contract whose
 * members can each be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	/// <summary>
	/// Name pins the serialized contract name to the class name as written here.
	/// </summary>
	[DataContract(Name = "PassengerSecurityRuleFilter")]
	public class PassengerSecurityRuleFilter
	{
		[DataMember]
		public Guid? PassengerSecurityRuleID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

		[DataMember]
		public FlightType? FlightType { get; set; }

		[DataMember]
		public FlightRouting? FlightRouting { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		/// <summary>
		/// Held as one string rather than a list, and this type sets no format for holding several
		/// codes.
		/// </summary>
		[DataMember]
		public string CarrierCodes { get; set; }

		[DataMember]
		public CarrierOriginType? CarrierOriginType { get; set; }

		[DataMember]
		public string CarrierCountry { get; set; }

        [DataMember]
        public string OriginIATA { get; set; }

        [DataMember]
        public string OriginCountry { get; set; }

        [DataMember]
        public string DestinationIATA { get; set; }

        [DataMember]
        public string DestinationCountry { get; set; }

		[DataMember]
		public ApisTransmissionType? TransmissionType { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
	}
}
