/*
 * IATA passenger message kinds 0 to 20, each named by its abbreviation and described by its full
 * title. Seven members carry EnumIgnore: Unknown, plus ADL, PAL, CAL, RQL, SAL and IDM, which also
 * keep their descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum IataPassengerMessageType
{
	[EnumIgnore]
	Unknown = 0,

	[EnumDescription("PNL (Passenger Name List)")]
	PNL = 1,

	/// <summary>
	/// ADL is explicitly 2; like PAL through IDM below, it keeps its number even though it carries
	/// EnumIgnore, so the values stay consecutive.
	/// </summary>
	[EnumDescription("ADL (Additions and Deletions List)")]
	[EnumIgnore]
	ADL = 2,

	[EnumDescription("PAL (Passenger Assistance List)")]
	[EnumIgnore]
	PAL = 3,

	[EnumDescription("CAL (Change Assistance List)")]
	[EnumIgnore]
	CAL = 4,

	[EnumDescription("RQL (Request List Message)")]
	[EnumIgnore]
	RQL = 5,

	[EnumDescription("SPM (Seats Protected Message)")]
	SPM = 6,

	[EnumDescription("SOM (Seats Occupied Message)")]
	SOM = 7,

	[EnumDescription("SAL (Space Available List)")]
	[EnumIgnore]
	SAL = 8,

	[EnumDescription("IDM (Industry Discount Message)")]
	[EnumIgnore]
	IDM = 9,

	[EnumDescription("PSM (Passenger Service Message)")]
	PSM = 10,

	[EnumDescription("PIL (Passenger Information List)")]
	PIL = 11,

	[EnumDescription("TPM (Teletype Passenger Manifest)")]
	TPM = 12,

	[EnumDescription("PTM (Passenger Transfer Message)")]
	PTM = 13,

	[EnumDescription("PFS (Passenger Final Sales Message)")]
	PFS = 14,

	[EnumDescription("FTL (Frequent Traveller List)")]
	FTL = 15,

	[EnumDescription("PRL (Passenger Reconcile List)")]
	PRL = 16,

	[EnumDescription("ETL (Electronic Ticket List)")]
	ETL = 17,

	[EnumDescription("TPL (Ticketless Product List)")]
	TPL = 18,

	[EnumDescription("LDM (Load Manifest)")]
	LDM = 19,

	[EnumDescription("MVT (Aircraft Movement Message)")]
	MVT = 20
}
