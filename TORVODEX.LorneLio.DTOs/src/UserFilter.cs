/*
 * Declares UserFilter as an empty class with no filter fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class UserFilter
    {
    }
}
