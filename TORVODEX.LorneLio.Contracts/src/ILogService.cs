/*
 * Declares log operations for listing applications, filtering their logs and deleting one
 * application's logs. Every operation returns a Task, so implementations run asynchronously.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using System.Threading.Tasks;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    public interface ILogService
    {
        [OperationContract(Name = "GetApplications")]
        Task<AppLogs> GetApplications();

        [OperationContract(Name = "GetAppLogs")]
        Task<AppLogs> GetAppLogs(AppLogFilter filter);

        [OperationContract(Name = "DeleteAppLogsByApplication")]
        Task<bool> DeleteAppLogsByApplication(string application);
    }
}
