/*
 * Sends a blacklist passenger import request to the service as a POST and returns the import
 * statistics that the service reports back.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.DTOs;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class BlacklistPassengerClient : BaseClient
    {
        public async static Task<ImportStatistics> ImportBlacklistFile(BlacklistPassengerImportRequest request)
        {
            return await PostDataAsync<ImportStatistics>("BlacklistPassengers/ImportBlacklistFile", request);
        }
    }
}
