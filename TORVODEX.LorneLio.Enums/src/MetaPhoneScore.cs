/*
 * Match strengths; Weak to Strong rise from 1 to 3, and Loose is appended as 4.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum MetaPhoneScore
{
	[EnumIgnore]
	NoMatch,

	[EnumDescription("Weak")]
	Weak,

	[EnumDescription("Medium")]
	Medium,

	[EnumDescription("Strong")]
	Strong,
	Loose = 4
}
