/*
 * Declares BlacklistPassengerImportRequest with no members, so it sends nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class BlacklistPassengerImportRequest
    {
    }
}
