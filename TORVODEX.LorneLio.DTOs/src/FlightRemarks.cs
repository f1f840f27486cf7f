/*
 * Declares FlightRemarks with no members, so it holds no remarks.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class FlightRemarks
    {
    }
}
