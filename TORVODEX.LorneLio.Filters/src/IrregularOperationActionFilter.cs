/*
 * Carries criteria for irregular operation actions, with both a single ID and an ID list, and both
 * a single carrier code and a code list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "IrregularOperationActionFilter")]
	public class IrregularOperationActionFilter {
		[DataMember]
		public Guid? IrregularOperationActionID { get; set; }
		/// <summary>
		/// A null list and an empty list are distinct values here.
		/// </summary>
		[DataMember]
		public List<Guid> IrregularOperationActionIDs { get; set; }
		[DataMember]
		public string CarrierCode { get; set; }
		[DataMember]
		public List<string> CarrierCodes { get; set; }
		[DataMember]
		public string Name { get; set; }
	}
}
