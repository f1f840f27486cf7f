/*
 * Declares AircraftTails as an empty class holding no data at all.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftTails
    {
    }
}
