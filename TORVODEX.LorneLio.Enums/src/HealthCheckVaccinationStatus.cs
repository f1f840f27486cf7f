/*
 * Vaccination states implicitly numbered 0 to 2, with NotSet shown as Not Specified.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum HealthCheckVaccinationStatus
{
	[EnumDescription("Not Specified")]
	NotSet,

	[EnumDescription("Vaccinated")]
	Vaccinated,

	[EnumDescription("Not Vaccinated")]
	NotVaccinated
}
