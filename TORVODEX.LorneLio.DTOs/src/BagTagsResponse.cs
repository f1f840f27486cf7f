/*
 * Declares BagTagsResponse with no fields, so replies carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class BagTagsResponse
    {
    }
}
