using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

/// <summary>
/// Flags enum: routings combine, for example Inbound | Domestic = 5.
/// </summary>
[Flags]
public enum FlightRouting
{
	/// <summary>
	/// The empty description makes NotSet show as blank text.
	/// </summary>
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
	Overflight = 1 << 4
}
