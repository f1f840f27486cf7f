/*
 * Declares OverflightRouting with no members, so it holds no route.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class OverflightRouting
    {
    }
}
