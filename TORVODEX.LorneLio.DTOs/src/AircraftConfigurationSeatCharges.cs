/*
 * Declares AircraftConfigurationSeatCharges as an empty class holding no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftConfigurationSeatCharges
    {
    }
}
