/*
 * Carries one optional criterion, a carrier code string, for interline carrier mappings.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "InterlineCarrierMappingFilter")]
	public class InterlineCarrierMappingFilter {
		[DataMember]
		public string CarrierCode { get; set; }
	}
}
