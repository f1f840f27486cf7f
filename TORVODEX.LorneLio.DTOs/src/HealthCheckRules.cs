/*
 * An empty class, not derived from List, with no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckRules
    {
    }
}
