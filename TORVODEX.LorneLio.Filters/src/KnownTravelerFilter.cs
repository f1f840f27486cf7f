/*
 * Carries optional criteria over known traveler records by ID, customer, carrier, external ID,
 * name parts, birth date, gender and two status flags.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "KnownTravelerFilter")]
	public class KnownTravelerFilter {
		[DataMember]
		public Guid? KnownTravelerID { get; set; }
		[DataMember]
		public Guid? CustomerID { get; set; }
		[DataMember]
		public string CarrierCode { get; set; }
		[DataMember]
		public string ExternalID { get; set; }
		[DataMember]
		public string LastName { get; set; }
		[DataMember]
		public string FirstName { get; set; }
		[DataMember]
		public string MiddleName { get; set; }
		/// <summary>
		/// DOB is a DateTime?, so it carries a time of day along with the date.
		/// </summary>
		[DataMember]
		public DateTime? DOB { get; set; }
		[DataMember]
		public string Gender { get; set; }
		[DataMember]
		public bool? IsActive { get; set; }
		[DataMember]
		public bool? IsManifested { get; set; }
	}
}
