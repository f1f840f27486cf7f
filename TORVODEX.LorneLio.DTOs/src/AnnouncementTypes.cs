/*
 * Declares AnnouncementTypes with no members; instances carry no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AnnouncementTypes
    {
    }
}
