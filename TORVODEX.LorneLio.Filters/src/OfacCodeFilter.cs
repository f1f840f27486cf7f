/*
 * Carries optional criteria over OfacCode entries: an ID, origin and destination country codes,
 * the code string and an active flag.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "OfacCodeFilter")]
	public class OfacCodeFilter {
		[DataMember]
		public Guid? OfacCodeID { get; set; }
		[DataMember]
		public string OriginCountryCode { get; set; }
		[DataMember]
		public string DestinationCountryCode { get; set; }
		[DataMember]
		public string OfacCode { get; set; }
		[DataMember]
		public bool? IsActive { get; set; }
	}
}
