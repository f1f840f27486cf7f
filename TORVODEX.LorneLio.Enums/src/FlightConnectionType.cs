/*
 * Connection kinds; None is implicitly 0, and only MultiSegment, Transfer and Return have
 * descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightConnectionType
{
	[EnumIgnore]
	None,

	[EnumDescription("Multi-Segment")]
	MultiSegment = 1,

	[EnumDescription("Transfer")]
	Transfer = 2,

	[EnumDescription("Return")]
	Return = 3,
	Pax = 4,
	Tag = 5,
	Transit = 6
}
