/*
 * Declares UpdateBagInformationResponse as an empty class, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class UpdateBagInformationResponse
    {
    }
}
