/*
 * Posts flight operations data and delay codes, and reads delay codes, through the inherited
 * helpers, using the flightoperations route and its delaycodes subroute.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class FlightOperationsClient : BaseClient
    {
        public static async Task<Flight> SaveFlightOperations(Flight flight)
        {
            // The reply of the post is not kept, so the method hands back the same Flight instance
            // the caller passed in.
            await PostDataAsync<Flight>($"flightoperations", flight);
            return flight;
        }

        public static async Task<DelayCodes> GetDelayCodes()
        {
            var codes = await GetDataAsync<DelayCodes>($"flightoperations/delaycodes");
            return codes;
        }

        public static async Task<bool> SaveDelays(Flight flight)
        {
            var result = await PostDataAsync<bool>($"flightoperations/delaycodes", flight);
            return result;
        }
    }
}
