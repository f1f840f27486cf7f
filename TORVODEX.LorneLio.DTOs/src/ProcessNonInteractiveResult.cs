/*
 * Declares ProcessNonInteractiveResult with no members; results carry no fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ProcessNonInteractiveResult
    {
    }
}
