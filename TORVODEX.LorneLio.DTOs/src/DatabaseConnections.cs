/*
 * Declares an empty class, not a List subclass, with no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class DatabaseConnections
    {
    }
}
