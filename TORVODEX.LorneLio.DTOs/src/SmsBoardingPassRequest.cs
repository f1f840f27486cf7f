/*
 * Declares SmsBoardingPassRequest with no members; it sends no fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SmsBoardingPassRequest
    {
    }
}
