/*
 * BRS airport record with an IATA code and an airport name.
 */
namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Airport
    {
        public string IATA { get; set; }
        public string AirportName { get; set; }
    }
}
