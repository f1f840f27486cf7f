/*
 * An empty class: instances carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class FlightSegmentSeats
    {
    }
}
