/*
 * Copy option flags; Seat | Bags = 3 selects both, and None (0) selects neither.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum PassengerCopyToOption
{
	[EnumIgnore]
	None = 0,

	[EnumDescription("Seat")]
	Seat = 1 << 0,

	[EnumDescription("Bags")]
	Bags = 1 << 1
}
