/*
 * Holds optional criteria for passenger ancillary charges and their payments as a data contract,
 * and most of its members can be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "PassengerAncillaryFilter")]
	public class PassengerAncillaryFilter
	{
		[DataMember]
		public Guid? FlightSegmentID { get; set; }
		[DataMember]
		public Guid? PassengerID { get; set; }
		[DataMember]
		public Guid? BagID { get; set; }
		/// <summary>
		/// Not nullable, so it always carries a value: an unset instance holds
		/// default(AncillaryChargeType), the enum's zero value.
		/// </summary>
		[DataMember]
		public AncillaryChargeType ChargeType { get; set; }
		[DataMember]
		public Guid? ChargeID { get; set; }
		[DataMember]
		public Guid? PaymentID { get; set; }
		[DataMember]
		public Guid? TransactionID { get; set; }
		[DataMember]
		public string GatewayTransactionID { get; set; }
		[DataMember]
		public string GatewayRefundedTransactionID { get; set; }
		[DataMember]
		public string PaymentStatus { get; set; }
		[DataMember]
		public string PaymentType { get; set; }
		[DataMember]
		public CreditCardType? CreditCardType { get; set; }
		[DataMember]
		public string PaymentAuthorizationCode { get; set; }
		/// <summary>
		/// Starts as false when the object is constructed, but a serializer that skips
		/// constructors, as DataContractSerializer does, leaves it null when the member is absent.
		/// </summary>
		[DataMember]
		public bool? IsRefundedTransactions { get; set; } = false;
	}
}
