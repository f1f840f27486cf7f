/*
 * Holds the optional criteria for querying application log entries as a serializable data
 * contract. Every member is either nullable or a reference type, so a criterion that was never set
 * can be told apart from a real value such as false.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	/// <summary>
	/// The class and its contract name are both AppLogFilter. Clients see the contract name.
	/// </summary>
	[DataContract(Name = "AppLogFilter")]
	public class AppLogFilter {
		/// <summary>
		/// Three states: null leaves the choice unset, while true and false are both explicit
		/// values.
		/// </summary>
		[DataMember]
		public bool? IsLocalTimeZone { get; set; }
		[DataMember]
		public DateTime? StartDate { get; set; }
		[DataMember]
		public DateTime? EndDate { get; set; }
		[DataMember]
		public string Application { get; set; }
		[DataMember]
		public Guid? TransactionID { get; set; }
		[DataMember]
		public string EntityID { get; set; }
		[DataMember]
		public string Level { get; set; }
		[DataMember]
		public string DeviceName { get; set; }
		[DataMember]
		public string DeviceUsername { get; set; }
		[DataMember]
		public string AppUsername { get; set; }
		[DataMember]
		public string Class { get; set; }
		[DataMember]
		public string Method { get; set; }
		[DataMember]
		public string Message { get; set; }
		[DataMember]
		public string StackTrace { get; set; }
	}
}
