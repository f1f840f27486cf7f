/*
 * Routing flags on bits 0 to 12, so one flight can carry several at once, e.g. Inbound | Domestic
 * = 1 + 4 = 5.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum FlightRouting
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Inbound")]
	Inbound = 1 << 0,

	[EnumDescription("Outbound")]
	Outbound = 1 << 1,

	[EnumDescription("Domestic")]
	Domestic = 1 << 2,

	[EnumDescription("INT-to-INT")]
	InternationalToInternational = 1 << 3,

	[EnumDescription("Overflight")]
	Overflight = 1 << 4,
	IntermediateFromTo = 1 << 5,
	International = 1 << 6,
	LocalTo = 1 << 7,
	OutsidePacific = 1 << 8,
	PacificZone = 1 << 9,
	Regional = 1 << 10,
	TWO = 1 << 11,
	Transit = 1 << 12,
	/// <summary>
	/// All sets every bit from 0 to 12, giving 0x1FFF or 8191; NotSet adds nothing because it is 0.
	/// </summary>
	All = Inbound | Outbound | Domestic | InternationalToInternational | Overflight | IntermediateFromTo | International | LocalTo | OutsidePacific | PacificZone | Regional | TWO | Transit
}
