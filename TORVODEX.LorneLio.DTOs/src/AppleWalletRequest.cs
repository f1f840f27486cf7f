/*
 * Declares AppleWalletRequest with no fields, properties or methods of its own.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AppleWalletRequest
    {
    }
}
