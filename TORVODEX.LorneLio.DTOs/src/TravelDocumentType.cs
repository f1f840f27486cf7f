/*
 * Declares TravelDocumentType with no members, so it holds nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class TravelDocumentType
    {
    }
}
