/*
 * Declares AircraftSeats with no members, so it stores nothing itself.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftSeats
    {
    }
}
