/*
 * Declares ActivateBagResponse with no members, so replies carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ActivateBagResponse
    {
    }
}
