/*
 * Close-out timing choices; Both is 3, which equals PreDeparture | PostDeparture numerically,
 * though the enum is not marked Flags.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightCloseOutTimeline
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("Pre-Departure")]
	PreDeparture = 1,

	[EnumDescription("Post-Departure")]
	PostDeparture = 2,
	Both = 3,
	All = 4
}
