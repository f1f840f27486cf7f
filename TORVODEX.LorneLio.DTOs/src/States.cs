/*
 * Declares States with no members, so it holds no entries.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class States
    {
    }
}
