/*
 * An empty class with no members; the BRS namespace's Airports is a List<Airport> instead.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Airports
    {
    }
}
