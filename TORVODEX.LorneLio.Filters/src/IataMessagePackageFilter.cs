/*
 * Carries optional criteria over message packages: package, config and workflow IDs, a name, a
 * message type and an active flag, each of which may be null.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "IataMessagePackageFilter")]
	public class IataMessagePackageFilter {
		[DataMember]
		public Guid? PackageID { get; set; }
		[DataMember]
		public Guid? ConfigID { get; set; }
		[DataMember]
		public Guid? WorkflowID { get; set; }
		[DataMember]
		public string PackageName { get; set; }
		[DataMember]
		public IataPassengerMessageType? MessageType { get; set; }
		[DataMember]
		public bool? IsActive { get; set; }
	}
}
