/*
 * Declares BoardingPassesRequest with no fields, properties or methods at all.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class BoardingPassesRequest
    {
    }
}
