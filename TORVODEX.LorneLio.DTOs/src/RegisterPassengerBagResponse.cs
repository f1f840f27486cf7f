/*
 * Declares RegisterPassengerBagResponse with no members, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class RegisterPassengerBagResponse
    {
    }
}
