/*
 * Like the test verification states, but Bypassed takes 3 and shifts Override to 4 and Verified to
 * 5, so casting between the two enums does not keep the names.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckVaccinationVerificationStatus
{
	[EnumDescription("Not Verified")]
	NotSet = 0,

	[EnumDescription("Automatically Verified")]
	AutoVerified,

	[EnumDescription("Manually Verified")]
	ManualVerified,
	Bypassed = 3,
	Override = 4,
	Verified = 5
}
