/*
 * Declares Roles with no members; instances hold no roles.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Roles
    {
    }
}
