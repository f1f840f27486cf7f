/*
 * Declares AircraftSeatType as a class with no fields or properties.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftSeatType
    {
    }
}
