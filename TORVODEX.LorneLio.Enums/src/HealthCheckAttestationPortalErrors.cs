/*
 * Attestation portal errors with values 0 to 4, each described by a sentence-style message such as
 * "Flight not found".
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckAttestationPortalErrors
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Flight not found")]
	FlightNotFound = 1,

	[EnumDescription("Passenger not found")]
	PassengerNotFound = 2,

	[EnumDescription("Flight is not available")]
	FlightNotAvailable = 3,

	[EnumDescription("Attestation is not required")]
	AttestationNotRequired = 4
}
