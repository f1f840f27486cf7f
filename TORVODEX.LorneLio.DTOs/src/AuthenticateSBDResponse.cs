/*
 * Declares AuthenticateSBDResponse as an empty class with no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AuthenticateSBDResponse
    {
    }
}
