/*
 * Declares HealthCheckVaccines with no members, so it stores nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckVaccines
    {
    }
}
