/*
 * Fetches the list of bag types with one authenticated GET to the bagtypes route.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class BagTypeClient : BaseClient
    {
        public static async Task<BagTypes> GetBagTypes()
        {
            string uriSuffix = string.Format("bagtypes");

            return await GetDataAsync<BagTypes>(uriSuffix);
        }
    }
}
