/*
 * Verification states; AutoVerified and ManualVerified take the implicit 1 and 2, before the
 * explicit Override 3 and Verified 4.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckTestVerificationStatus
{
	[EnumDescription("Not Verified")]
	NotSet = 0,

	[EnumDescription("Automatically Verified")]
	AutoVerified,

	[EnumDescription("Manually Verified")]
	ManualVerified,
	Override = 3,
	Verified = 4
}
