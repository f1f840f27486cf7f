/*
 * An empty class; it declares no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class DatabaseConnection
    {
    }
}
