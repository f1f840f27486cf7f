/*
 * Declares BlockedSeat as an empty class holding no seat data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class BlockedSeat
    {
    }
}
