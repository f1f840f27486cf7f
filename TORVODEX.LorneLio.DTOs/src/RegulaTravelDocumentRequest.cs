/*
 * Declares RegulaTravelDocumentRequest with no members; it sends no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class RegulaTravelDocumentRequest
    {
    }
}
