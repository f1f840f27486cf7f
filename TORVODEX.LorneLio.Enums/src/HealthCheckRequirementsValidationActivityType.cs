/*
 * Values 1 and 2 carry descriptions, 3 to 5 do not, and NotSet (0) carries EnumIgnore.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckRequirementsValidationActivityType
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("Check-In")]
	CheckIn = 1,

	[EnumDescription("Boarding")]
	Boarding = 2,
	FailIfNotValidated = 3,
	NoAction = 4,
	WarnIfNotValidated = 5
}
