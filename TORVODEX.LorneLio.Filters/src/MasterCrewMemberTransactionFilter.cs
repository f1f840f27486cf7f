/*
 * Carries optional criteria over crew member transactions: an ID, a carrier code, a country entity
 * and a three-state IsLastEntry flag.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "MasterCrewMemberTransactionFilter")]
	public class MasterCrewMemberTransactionFilter {
		[DataMember]
		public Guid? MasterCrewMemberTransactionID { get; set; }
		[DataMember]
		public string CarrierCode { get; set; }
		[DataMember]
		public string CountryEntity { get; set; }
		[DataMember]
		public bool? IsLastEntry { get; set; }
	}
}
