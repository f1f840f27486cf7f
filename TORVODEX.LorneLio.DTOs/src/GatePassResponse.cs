/*
 * Declares GatePassResponse with no fields, so replies carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class GatePassResponse
    {
    }
}
