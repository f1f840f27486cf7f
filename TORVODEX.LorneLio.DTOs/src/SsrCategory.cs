/*
 * Empty, unlike the SsrCategory business object, which holds a Code.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SsrCategory
    {
    }
}
