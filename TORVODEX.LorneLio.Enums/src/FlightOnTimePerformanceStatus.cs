/*
 * Flags enum, so the states combine bitwise, e.g. Delayed | Departed = 2 + 4 = 6; Boarded and
 * NoSchedule have no descriptions.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum FlightOnTimePerformanceStatus
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("On Time")]
	OnTime = 1 << 0,

	[EnumDescription("Delayed")]
	Delayed = 1 << 1,

	[EnumDescription("Departed")]
	Departed = 1 << 2,

	[EnumDescription("Arrived")]
	Arrived = 1 << 3,
	Boarded = 1 << 4,
	NoSchedule = 1 << 5
}
