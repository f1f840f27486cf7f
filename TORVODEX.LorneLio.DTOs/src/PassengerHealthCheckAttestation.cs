/*
 * Declares PassengerHealthCheckAttestation with no members; it holds no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerHealthCheckAttestation
    {
    }
}
