/*
 * Declares CarrierImage with no members; instances carry no image data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CarrierImage
    {
    }
}
