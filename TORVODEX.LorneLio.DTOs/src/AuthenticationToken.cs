/*
 * Declares AuthenticationToken as an empty class holding no token data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AuthenticationToken
    {
    }
}
