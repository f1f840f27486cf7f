/*
 * Declares an empty class; it has no properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ConciergeProject
    {
    }
}
