/*
 * Vaccination requirement scopes; None is 3, so the default value 0 is All.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckVaccinationRequirementCondition
{
	[EnumDescription("All")]
	All,

	[EnumDescription("Citizens/Residents")]
	CitizensAndResidents,

	[EnumDescription("Non-Citizens/Residents")]
	NonCitizensAndResidents,
	None = 3
}
