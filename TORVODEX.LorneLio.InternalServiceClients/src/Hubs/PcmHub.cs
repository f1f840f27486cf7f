/*
 * Static wrapper over the SignalR base class for a hub named "PcmHub", whose messages go out under
 * the "SendPcmMessage" method name. InitializeHub is the only member here that supplies the hub
 * name, the URL and the bearer token.
 */
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.InternalServiceClients.Helpers;
using TORVODEX.Shared.IPC;

namespace TORVODEX.LorneLio.InternalServiceClients.Hubs
{
    public class PcmHub: SignalR
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<bool> InitializeHub()
        {
            // The URL and the token are read afresh on each call, not cached here.
            return await SignalR.InitializeHub("PcmHub", "SendPcmMessage", UriHelper.GetLorneLioWebApiURL(), ContextHelper.BearerToken);
        }

        public static void CloseHub()
        {
            SignalR.DeinitializeHub();
        }

        public static void SendPcmMessage(string message)
        {
            SignalR.SendSignalRMessageToServer("SendPcmMessage", message);
        }

        public static async Task<bool> ReconnectHub()
        {
            return await SignalR.StartHubConnection();
        }
        #endregion
    }
}
