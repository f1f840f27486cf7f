/*
 * Declares AuthorizeSBDResponse with no members, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AuthorizeSBDResponse
    {
    }
}
