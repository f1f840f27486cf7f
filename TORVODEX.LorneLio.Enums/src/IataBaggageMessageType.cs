/*
 * IATA baggage message kinds 1 to 8, each described with its full name, plus Unknown at 0 under
 * EnumIgnore.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum IataBaggageMessageType
{
	[EnumIgnore]
	Unknown = 0,

	[EnumDescription("BTM (Baggage Transfer Message)")]
	BTM = 1,

	[EnumDescription("BSM (Baggage Source Message)")]
	BSM = 2,

	[EnumDescription("BPM (Baggage Processed Message)")]
	BPM = 3,

	[EnumDescription("BUM (Baggage Unload Message)")]
	BUM = 4,

	[EnumDescription("BNS (Baggage Not Seen Message)")]
	BNS = 5,

	[EnumDescription("BCM (Baggage Control Message)")]
	BCM = 6,

	[EnumDescription("BMM (Baggage Manifest Message)")]
	BMM = 7,

	[EnumDescription("BRQ (Baggage Request)")]
	BRQ = 8,
	/// <summary>
	/// BaggageReconciliation (9) is the only nonzero member without a description.
	/// </summary>
	BaggageReconciliation = 9
}
