/*
 * Declares an empty class; it has no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckRule
    {
    }
}
