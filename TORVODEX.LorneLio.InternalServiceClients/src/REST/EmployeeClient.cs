/*
 * Sends an employee list import request by POST to the Employees/ImportEmployeeListFile route
 * through the inherited PostDataAsync, and returns the reply as ImportStatistics without changing
 * it.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class EmployeeClient : BaseClient
    {
        public static async Task<ImportStatistics> ImportEmployeeListFile(EmployeeListImportRequest request)
        {
            var statistics = await PostDataAsync<ImportStatistics>("Employees/ImportEmployeeListFile", request);

            return statistics;
        }
    }
}
