using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

/// <summary>
/// Flags enum: types combine, for example Public | Cargo = 5.
/// </summary>
[Flags]
public enum FlightType
{
	/// <summary>
	/// The empty description makes NotSet show as blank text.
	/// </summary>
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Public")]
	Public = 1 << 0,

	[EnumDescription("Private")]
	Private = 1 << 1,

	[EnumDescription("Cargo")]
	Cargo = 1 << 2,

	[EnumDescription("ICE")]
	ICE = 1 << 3
}
