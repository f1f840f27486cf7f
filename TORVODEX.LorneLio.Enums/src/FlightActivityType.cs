/*
 * Flight activity kinds with explicit values 1 to 4; NotSet (0) carries EnumIgnore rather than a
 * description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightActivityType
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("Passenger Check-In")]
	PassengerCheckIn = 1,

	[EnumDescription("Crew Check-In")]
	CrewCheckIn = 2,

	[EnumDescription("Boarding")]
	Boarding = 3,

	[EnumDescription("BRS")]
	BRS = 4
}
