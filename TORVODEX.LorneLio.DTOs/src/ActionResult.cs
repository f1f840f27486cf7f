/*
 * Declares ActionResult as an empty class with no fields or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ActionResult
    {
    }
}
