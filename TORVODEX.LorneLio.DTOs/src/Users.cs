/*
 * Declares Users with no members, so it holds no users.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Users
    {
    }
}
