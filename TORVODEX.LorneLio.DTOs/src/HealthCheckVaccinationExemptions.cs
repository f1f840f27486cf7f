/*
 * Declares HealthCheckVaccinationExemptions with no members of its own.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckVaccinationExemptions
    {
    }
}
