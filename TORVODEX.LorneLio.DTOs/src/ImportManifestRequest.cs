/*
 * Declares ImportManifestRequest with no members; PassengerManifestInfo holds manifest data
 * instead.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ImportManifestRequest
    {
    }
}
