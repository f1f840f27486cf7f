/*
 * Attestation states; the first four are implicitly 0 to 3, so NotApplicable is the default, and
 * Cleared, DNB and ResponseRequired follow as 4 to 6.
 */
using TORVODEX.Shared.Enums;


namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckAttestationStatus
{
	[EnumDescription("Not Applicable")]
	NotApplicable,

	[EnumDescription("Missing")]
	Missing,

	[EnumDescription("Completed")]
	Completed,

	[EnumDescription("Invalid")]
	Invalid,
	Cleared = 4,
	DNB = 5,
	ResponseRequired = 6
}
