/*
 * Static client for the Timatic endpoints. The TimaticRequest returned by GenerateTimaticRequest
 * has the type that GetTimaticResponse posts.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;
namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class TimaticClient : BaseClient
    {
        /// <summary>
        /// Reads passenger.ID, so the passenger must not be null.
        /// </summary>
        public static async Task<TimaticRequest> GenerateTimaticRequest(Passenger passenger) =>
            await GetDataAsync<TimaticRequest>($"timatic/GenerateTimaticRequest?passengerID={passenger.ID}");

        /// <summary>
        /// The flag only picks the endpoint: true posts to GetTimaticReturnResponse and false to
        /// GetTimaticResponse, with the same body either way.
        /// </summary>
        public static async Task<TimaticResponse> GetTimaticResponse(TimaticRequest timaticRequest, bool isReturnRequest) =>
            await PostDataAsync<TimaticResponse>(isReturnRequest ? "timatic/GetTimaticReturnResponse" : "timatic/GetTimaticResponse", timaticRequest);
    }
}
