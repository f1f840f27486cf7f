/*
 * Carries optional criteria over master crew member records by ID, carrier, external ID, badge,
 * on-board status, name, birth date, gender, active flag and sync status.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "MasterCrewMemberFilter")]
	public class MasterCrewMemberFilter {
		[DataMember]
		public Guid? MasterCrewMemberID { get; set; }
		[DataMember]
		public string CarrierCode { get; set; }
		[DataMember]
		public string ExternalID { get; set; }
		[DataMember]
		public string BadgeNo { get; set; }
		[DataMember]
		public string StatusOnBoard { get; set; }
		[DataMember]
		public string LastName { get; set; }
		[DataMember]
		public string FirstName { get; set; }
		[DataMember]
		public DateTime? DOB { get; set; }
		[DataMember]
		public string Gender { get; set; }
		[DataMember]
		public bool? IsActive { get; set; }
		/// <summary>
		/// SyncStatus is a nullable enum, so null stands apart from every declared status value.
		/// </summary>
		[DataMember]
		public MasterCrewMemberSyncStatus? SyncStatus { get; set; }
	}
}
