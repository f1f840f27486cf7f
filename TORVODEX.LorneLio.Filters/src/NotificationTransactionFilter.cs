/*
 * Carries one optional criterion, a flight ID, for notification transactions.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	[DataContract(Name = "NotificationTransactionFilter")]
	public class NotificationTransactionFilter {
		[DataMember]
		public Guid? FlightID { get; set; }
	}
}
