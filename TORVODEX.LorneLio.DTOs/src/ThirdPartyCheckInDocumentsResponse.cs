/*
 * Declares ThirdPartyCheckInDocumentsResponse with no fields, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ThirdPartyCheckInDocumentsResponse
    {
    }
}
