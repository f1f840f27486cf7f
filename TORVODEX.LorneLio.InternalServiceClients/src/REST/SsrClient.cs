/*
 * Static client that posts an SsrCodeFilter and returns the SsrCodes the service finds for it.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class SsrClient : BaseClient
    {
        public static async Task<SsrCodes> GetSsrCodes(SsrCodeFilter filter) =>
            await PostDataAsync<SsrCodes>("ssrs/GetSsrCodes", filter);
    }
}
