/*
 * An empty class with no members and no base list type.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CrewMemberSecurityRules
    {
    }
}
