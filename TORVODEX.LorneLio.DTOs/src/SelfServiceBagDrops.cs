/*
 * Declares SelfServiceBagDrops with no members, so it stores nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SelfServiceBagDrops
    {
    }
}
