/*
 * Overall verification states; Pass and Fail are described as Verified and Rejected. The first
 * five members are implicitly 0 to 4, and the explicit values 5 to 10 follow.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckVerificationStatus
{
	[EnumDescription("Not Applicable")]
	NotApplicable,

	[EnumDescription("Not Specified")]
	Unspecified,

	[EnumDescription("Not Verified")]
	Unverified,

	[EnumDescription("Verified")]
	Pass,

	[EnumDescription("Rejected")]
	Fail,
	ManualVerifyOverride = 5,
	ManualVerifyRequired = 6,
	MissingVaccination = 7,
	OverrideRequired = 8,
	UnacceptedTest = 9,
	Warning = 10
}
