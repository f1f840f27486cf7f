/*
 * Test results implicitly numbered 0 to 2; NotSet is described as Not Specified.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckTestResult
{
	[EnumDescription("Not Specified")]
	NotSet,

	[EnumDescription("Negative")]
	Negative,

	[EnumDescription("Positive")]
	Positive
}
