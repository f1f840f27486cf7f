/*
 * Declares AppleWalletRepsonse as an empty class holding no data at all.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AppleWalletRepsonse
    {
    }
}
