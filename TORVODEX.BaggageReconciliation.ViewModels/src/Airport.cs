/*
 * Pairs an airport's IATA code with its display name.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Airport
    {
        public string IATA { get; set; }
        public string AirportName { get; set; }
    }
}
