/*
 * Declares AuthenticatePassengerResponse with no members; replies carry no fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AuthenticatePassengerResponse
    {
    }
}
