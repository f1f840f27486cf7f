/*
 * Saves a SignalR hub key pair. Both keys are sent as query parameters with an empty object as the
 * body, and the service's boolean reply is returned.
 */
using TORVODEX.LorneLio.DTOs;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class SignalRHubClient : BaseClient
    {
        public async static Task<bool> SaveSignalRHubKeyPair(string key1, string key2)
        {
            return await PostDataAsync<bool>($"signalrhub/SaveSignalRHubKeyPair?key1={key1}&key2={key2}", new object(), false);
        }
    }
}
