/*
 * Declares ProfilingRuleTitles with no members; instances hold no titles.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ProfilingRuleTitles
    {
    }
}
