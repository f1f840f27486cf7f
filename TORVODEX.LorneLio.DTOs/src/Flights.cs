/*
 * Declares an empty class; the BRS Flights is a List<Flight> instead.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Flights
    {
    }
}
