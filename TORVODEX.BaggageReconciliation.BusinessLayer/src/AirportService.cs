/*
 * Gets airport reference data from the BRS client and copies the IATA code and name of each
 * airport into airport view models, either for one airport or for the whole list.
 */
using System.Threading.Tasks;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using StaticBaggage = TORVODEX.LorneLio.DTOs.BRS;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class AirportService
    {
        /// <summary>
        /// Copies only the IATA code and the name. A null result from the client would throw on the
        /// property read.
        /// </summary>
        public static async Task<vm.Airport> GetAirport(string iataCode)
        {
            var airportStatic = await BrsClient.GetAirport(iataCode);
            return new vm.Airport
            {
                IATA = airportStatic.IATA,
                AirportName = airportStatic.AirportName
            };
        }

        /// <summary>
        /// The result keeps the client's order. An empty source gives an empty Airports collection,
        /// not null.
        /// </summary>
        public static async Task<vm.Airports> GetAirports()
        {
            var airportStatic = await BrsClient.GetAirports();
            var airports = new vm.Airports();
            vm.Airport airport = null;

            foreach (var a in airportStatic)
            {
                // A fresh instance is created on each pass, so every list entry is a separate
                // object even though the variable is declared outside the loop.
                airport = new vm.Airport();
                airport.IATA = a.IATA;
                airport.AirportName = a.AirportName;
                airports.Add(airport);
            }
            return airports;
        }
    }
}
