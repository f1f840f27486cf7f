/*
 * Declares an empty class; instances hold no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CrewMemberSecurityRule
    {
    }
}
