/*
 * Flight type flags on bits 0 to 14 that combine bitwise, e.g. Public | Cargo = 1 + 4 = 5.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum FlightType
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Public")]
	Public = 1 << 0,

	[EnumDescription("Private")]
	Private = 1 << 1,

	[EnumDescription("Cargo")]
	Cargo = 1 << 2,

	[EnumDescription("ICE")]
	ICE = 1 << 3,

	[EnumDescription("Outbound and Inbound")]
	OutboundAndInbound = 1 << 4,
	/// <summary>
	/// From Charter on, the members have no descriptions, and unlike FlightRouting this enum has no
	/// All member.
	/// </summary>
	Charter = 1 << 5,
	Commercial = 1 << 6,
	Military = 1 << 7,
	OnTime = 1 << 8,
	Other = 1 << 9,
	Passenger = 1 << 10,
	Scheduled = 1 << 11,
	Standard = 1 << 12,
	Technical = 1 << 13,
	Training = 1 << 14
}
