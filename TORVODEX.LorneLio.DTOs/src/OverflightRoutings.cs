/*
 * Declares OverflightRoutings as an empty class with no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class OverflightRoutings
    {
    }
}
