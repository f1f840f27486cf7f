/*
 * Declares ApiTransaction as an empty class with no members at all.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApiTransaction
    {
    }
}
