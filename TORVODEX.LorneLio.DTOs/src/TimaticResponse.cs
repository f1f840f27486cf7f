/*
 * Declares TimaticResponse with no members; replies hold no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class TimaticResponse
    {
    }
}
