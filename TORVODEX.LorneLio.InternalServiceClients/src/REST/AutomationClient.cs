/*
 * Starts server-side automation jobs, one argument-free GET route per job, each returning the
 * service's boolean result. The calls carry the current context's credentials like any
 * authenticated request. Any call whose response takes longer than the five-minute client timeout
 * set in the base class fails rather than returning a result.
 */
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class AutomationClient : BaseClient
    {
        public static async Task<bool> ProcessDatabaseMaintenance()
        {
            return await GetDataAsync<bool>("automation/ProcessDatabaseMaintenance");
        }

        public static async Task<bool> ProcessFlightMaintenance()
        {
            return await GetDataAsync<bool>("automation/ProcessFlightMaintenance");
        }

        public static async Task<bool> ProcessFlightWorkflowTriggers()
        {
            return await GetDataAsync<bool>("automation/ProcessFlightWorkflowTriggers");
        }

        public static async Task<bool> ProcessAutoSeatAssignment()
        {
            return await GetDataAsync<bool>("automation/ProcessAutoSeatAssignment");
        }

        public static async Task<bool> ProcessClearUncommittedPassengerTransactions()
        {
            return await GetDataAsync<bool>("automation/ProcessClearUncommittedPassengerTransactions");
        }

        public static async Task<bool> ProcessDashboardCacheMaintenance()
        {
            return await GetDataAsync<bool>("automation/ProcessDashboardCacheMaintenance");
        }

        public static async Task<bool> ProcessGatePassRequests()
        {
            return await GetDataAsync<bool>("automation/ProcessGatePassRequests");
        }

        public static async Task<bool> ProcessJalledorBusinessObjectsUpload()
        {
            return await GetDataAsync<bool>("automation/ProcessJalledorBusinessObjectsUpload");
        }
    }
}
