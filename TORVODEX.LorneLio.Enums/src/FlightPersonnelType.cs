/*
 * Names flight personnel groups; NotSet is 0 and hidden from pick lists.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightPersonnelType
{
	[EnumIgnore]
	NotSet = 0,


	[EnumDescription("Passengers")]
	Passengers = 1,

	[EnumDescription("Crew")]
	Crew = 2,
	FlightDespatcher = 3,
	All = 4
}
