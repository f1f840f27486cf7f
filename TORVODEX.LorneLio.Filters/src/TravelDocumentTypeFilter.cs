/*
 * Holds optional travel document type criteria as a data contract: type ID, name, code, issue
 * country, and a set of nullable flags for document properties, manifest and list reporting, and
 * active and system status. Every flag can be true, false or null on its own.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TravelDocumentTypeFilter")]
	public class TravelDocumentTypeFilter
	{
		[DataMember]
		public Int32? DocumentTypeID { get; set; }

		[DataMember]
		public string DocName { get; set; }

		[DataMember]
		public string DocCode { get; set; }

		[DataMember]
		public bool? IsApiAuthorized { get; set; }

		[DataMember]
		public bool? HasNo { get; set; }

		[DataMember]
		public bool? HasIssueCountry { get; set; }

		[DataMember]
		public string IssueCountry { get; set; }

		[DataMember]
		public bool? HasExpiryDate { get; set; }

		[DataMember]
		public bool? ReportOnPassengerManifest { get; set; }

		[DataMember]
		public bool? ReportOnCrewManifest { get; set; }

		[DataMember]
		public bool? ReportOnMasterCrewList { get; set; }

		[DataMember]
		public bool? ReportOnEmployeeList { get; set; }

		[DataMember]
		public bool? ReportOnGatePass { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }

		[DataMember]
		public bool? IsSystem { get; set; }

	}
}
