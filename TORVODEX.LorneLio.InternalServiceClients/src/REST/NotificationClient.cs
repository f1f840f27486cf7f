/*
 * Instance client that posts a NotificationRequest to the notifications endpoint and returns the
 * service's bool reply.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class NotificationClient : BaseClient
    {
        public async Task<bool> SendNotifications(NotificationRequest notificationRequest) =>
            await PostDataAsync<bool>("notifications/SendNotifications", notificationRequest);
    }
}
