/*
 * Fetches the service's cache contents with a single GET and returns them as a Cache object.
 */
using TORVODEX.LorneLio.DTOs;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class CacheClient : BaseClient
    {
        public async static Task<Cache> GetCache()
        {
            return await GetDataAsync<Cache>("cache/");
        }
    }
}
