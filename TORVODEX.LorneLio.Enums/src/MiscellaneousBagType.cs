/*
 * Bag flags that combine bitwise, e.g. Rush | Crew = 3; NotSet (0) carries EnumIgnore.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum MiscellaneousBagType
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("Rush")]
	Rush = 1 << 0,

	[EnumDescription("Crew")]
	Crew = 1 << 1,

	[EnumDescription("Comat")]
	Comat = 1 << 2,

	[EnumDescription("Comail")]
	Comail = 1 << 3
}
