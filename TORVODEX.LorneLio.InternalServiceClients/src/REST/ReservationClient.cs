/*
 * Static client for the reservation service's import and save endpoints. Every call posts its
 * argument as the request body and returns an ImportManifestReply, so callers handle the results
 * of manifests, PNL, ADL, passengers and crew the same way.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class ReservationClient : BaseClient
    {
        public static async Task<ImportManifestReply> ImportPassengerManifest(PassengerManifestInfo request) =>
            await PostDataAsync<ImportManifestReply>("reservation/ImportPassengerManifest", request);

        /// <summary>
        /// The raw PNL text is posted as a plain string body, and the ADL method below does the
        /// same.
        /// </summary>
        public static async Task<ImportManifestReply> ImportIataPNL(string iataPNL) =>
            await PostDataAsync<ImportManifestReply>("reservation/ImportIataPNL", iataPNL);

        public static async Task<ImportManifestReply> ImportIataADL(string iataADL) =>
            await PostDataAsync<ImportManifestReply>("reservation/ImportIataADL", iataADL);

        public static async Task<ImportManifestReply> SavePassengers(Flight flight) =>
            await PostDataAsync<ImportManifestReply>($"reservation/SavePassengers", flight);

		public static async Task<ImportManifestReply> SaveFlightCrewManifest(ImportManifestRequest importManifestRequest) =>
            await PostDataAsync<ImportManifestReply>("reservation/SaveFlightCrewManifest", importManifestRequest);
    }
}
