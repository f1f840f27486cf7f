/*
 * Declares HealthCheckRuleRequirements with no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckRuleRequirements
    {
    }
}
