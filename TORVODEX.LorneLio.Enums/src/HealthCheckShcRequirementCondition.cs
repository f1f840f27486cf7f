/*
 * Requirement scopes: All is 0, CitizensAndResidents is 1 and Mandatory is explicitly 2.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckShcRequirementCondition
{
	[EnumDescription("All")]
	All,

	[EnumDescription("Citizens/Residents")]
	CitizensAndResidents,
	Mandatory = 2
}
