/*
 * Declares RegisterPassengerIDResponse as an empty class with no fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class RegisterPassengerIDResponse
    {
    }
}
