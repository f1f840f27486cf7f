/*
 * Declares VoucherTemplates with no members; instances hold no templates.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class VoucherTemplates
    {
    }
}
