/*
 * Carries optional kiosk criteria: IDs for the kiosk and its site, a communication type, a device
 * name, a version and two bool? flags, each of which may be left null.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "KioskFilter")]
	public class KioskFilter {
		[DataMember]
		public Guid? KioskID { get; set; }
		[DataMember]
		public Guid? SiteID { get; set; }
		[DataMember]
		public KioskCommunicationType? KioskType { get; set; }
		[DataMember]
		public string DeviceName { get; set; }
		[DataMember]
		public string Version { get; set; }
		[DataMember]
		public bool? IsForceRestart { get; set; }
		[DataMember]
		public bool? IsActive { get; set; }
	}
}
