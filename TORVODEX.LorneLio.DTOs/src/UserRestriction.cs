/*
 * Declares UserRestriction with no members; compare the two-flag UserRestrictions.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class UserRestriction
    {
    }
}
