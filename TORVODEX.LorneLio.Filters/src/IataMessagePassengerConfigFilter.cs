/*
 * Carries optional criteria over passenger message configurations: an ID, a carrier, an origin and
 * a destination airport, plus twelve Has flags.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "IataMessagePassengerConfigFilter")]
	public class IataMessagePassengerConfigFilter {
		[DataMember]
		public Guid? IataMessagePassengerConfigID { get; set; }
		[DataMember]
		public string Carrier { get; set; }
		[DataMember]
		public string OriginAirport { get; set; }
		[DataMember]
		public string DestinationAirport { get; set; }
		/// <summary>
		/// Each of the twelve Has flags is bool?, so a caller can ask for true, ask for false, or
		/// leave the flag null and unset.
		/// </summary>
		[DataMember]
		public bool? HasPNL { get; set; }
		[DataMember]
		public bool? HasPRL { get; set; }
		[DataMember]
		public bool? HasPFS { get; set; }
		[DataMember]
		public bool? HasPIL { get; set; }
		[DataMember]
		public bool? HasSOM { get; set; }
		[DataMember]
		public bool? HasSPM { get; set; }
		[DataMember]
		public bool? HasTPM { get; set; }
		[DataMember]
		public bool? HasPTM { get; set; }
		[DataMember]
		public bool? HasPSM { get; set; }
		[DataMember]
		public bool? HasFTL { get; set; }
		[DataMember]
		public bool? HasETL { get; set; }
		[DataMember]
		public bool? HasLDM { get; set; }
	}
}
