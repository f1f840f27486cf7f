/*
 * Declares this SsrCategories as an empty class, unlike the business-object list.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SsrCategories
    {
    }
}
