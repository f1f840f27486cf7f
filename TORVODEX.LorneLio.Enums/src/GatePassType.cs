/*
 * Gate pass kinds: Regular, Crew and Shuttle are implicitly 0 to 2, followed by explicit 3 and 4.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum GatePassType
{
	[EnumDescription("Regular")]
	Regular,

	[EnumDescription("Crew Pass")]
	Crew,

	[EnumDescription("Shuttle Pass")]
	Shuttle,
	Courtesy = 3,
	ScannedDocument = 4
}
