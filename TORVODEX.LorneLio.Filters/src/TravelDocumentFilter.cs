/*
 * Holds optional travel document criteria as a data contract: document ID, owner type and ID,
 * sequence number, document type, code, number and issue, all nullable.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TravelDocumentFilter")]
	public class TravelDocumentFilter
	{
		[DataMember]
		public Guid? TravelDocumentID { get; set; }

		[DataMember]
		public TravelDocumentOwnerType? OwnerType { get; set; }

		[DataMember]
		public Guid? OwnerID { get; set; }

		/// <summary>
		/// A byte, so any set value lies between 0 and 255.
		/// </summary>
		[DataMember]
		public byte? SeqNo { get; set; }

		[DataMember]
		public int? DocTypeID { get; set; }

		[DataMember]
		public string DocCode { get; set; }

		[DataMember]
		public string DocNo { get; set; }

		[DataMember]
		public string DocIssue { get; set; }
	}
}
