/*
 * Declares HealthCheckRuleRequirement as an empty class with no methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckRuleRequirement
    {
    }
}
