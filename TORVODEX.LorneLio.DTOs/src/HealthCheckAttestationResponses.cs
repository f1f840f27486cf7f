/*
 * Declares HealthCheckAttestationResponses with no members; it holds no items.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HealthCheckAttestationResponses
    {
    }
}
