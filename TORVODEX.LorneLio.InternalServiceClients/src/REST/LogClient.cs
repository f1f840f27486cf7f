/*
 * Instance client behind ILogService. It lists applications and filters log entries by posting an
 * AppLogFilter. It also deletes one application's logs with a DELETE request and returns the
 * service's bool reply.
 */
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
	public class LogClient : BaseClient, ILogService
	{
		public async Task<AppLogs> GetApplications() => 
			await GetDataAsync<AppLogs>("log/GetApplications");

		public async Task<AppLogs> GetAppLogs(AppLogFilter filter) =>
			await PostDataAsync<AppLogs>("log/GetAppLogs", filter);

		public async Task<bool> DeleteAppLogsByApplication(string application) =>
			await DeleteDataAsync<bool>("log/DeleteAppLogsByApplication?application=" + application);
	}
}
