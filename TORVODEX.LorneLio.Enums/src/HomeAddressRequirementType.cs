/*
 * Home address requirement options; unlike the destination version, None is 4 and Provide is 5.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HomeAddressRequirementType
{
	[EnumDescription("All")]
	All,

	[EnumDescription("Non-Citizens/Residents")]
	NonCitizensAndResidents,
	CheckAddressRequired = 2,
	HomeAddressNotRequired = 3,
	None = 4,
	Provide = 5
}
