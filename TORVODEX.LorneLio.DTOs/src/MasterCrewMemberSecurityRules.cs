/*
 * Declares MasterCrewMemberSecurityRules with no members, so it holds no rules.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class MasterCrewMemberSecurityRules
    {
    }
}
