/*
 * Declares Cache with no members, so it stores no entries itself.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Cache
    {
    }
}
