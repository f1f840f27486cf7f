/*
 * Posts one audit trail record to the service and returns its boolean result, authenticating with
 * the current context.
 */
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class AuditTrailClient : BaseClient
    {
        public static async Task<bool> AuditTrail(AuditTrail auditTrail)
        {
            return await PostDataAsync<bool>("audittrail/", auditTrail);
        }
    }
}
