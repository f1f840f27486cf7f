/*
 * Carries optional search criteria for crew member security rules as a data contract. Every member
 * is a nullable value or a reference type, so any criterion can be left null. Only members marked
 * DataMember travel in serialized form, so a new member needs the attribute too.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "CrewMemberSecurityRuleFilter")]
	public class CrewMemberSecurityRuleFilter
	{
		[DataMember]
		public Guid? CrewMemberSecurityRuleID { get; set; }

		[DataMember]
		public string CountryEntity { get; set; }

		[DataMember]
		public FlightType? FlightType { get; set; }

		[DataMember]
		public FlightRouting? FlightRouting { get; set; }

		[DataMember]
		public string CarrierCode { get; set; }

		/// <summary>
		/// Typed as one string, not a list as in RouteGroupFilter, and this type sets no format for
		/// holding several codes.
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
