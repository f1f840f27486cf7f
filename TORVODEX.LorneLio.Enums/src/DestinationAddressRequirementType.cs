/*
 * Destination address requirement options; only All and NonCitizensAndResidents have descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum DestinationAddressRequirementType
{
	[EnumDescription("All")]
	All,

	[EnumDescription("Non-Citizens/Residents")]
	NonCitizensAndResidents,
	/// <summary>
	/// The explicit 2 follows the implicit All=0 and NonCitizensAndResidents=1.
	/// </summary>
	CheckAddressRequired = 2,
	None = 3,
	NotRequired = 4,
	OnlyForford = 5,
	Provide = 6
}
