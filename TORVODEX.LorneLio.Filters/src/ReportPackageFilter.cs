/*
 * Holds optional report package criteria as a data contract: package, config and workflow IDs,
 * package name, report type and active flag, each of which can be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "ReportPackageFilter")]
	public class ReportPackageFilter
	{
		[DataMember]
		public Guid? PackageID { get; set; }

		[DataMember]
		public Guid? ConfigID { get; set; }

		[DataMember]
		public Guid? WorkflowID { get; set; }

		[DataMember]
		public string PackageName { get; set; }

		[DataMember]
		public ReportType? ReportType { get; set; }

		[DataMember]
		public bool? IsActive { get; set; }
	}
}
