/*
 * Posts one API transaction record, or a batch of them, to the accounting routes and returns the
 * service's boolean result; authentication is required by default.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class AccountingClient : BaseClient
    {
        public static async Task<bool> SaveApiTransactions(ApiTransactions apiTransactions)
        {
            return await PostDataAsync<bool>("accounting/SaveApiTransactions/", apiTransactions);
        }

        public static async Task<bool> SaveApiTransaction(ApiTransaction apiTransaction)
        {
            return await PostDataAsync<bool>("accounting/SaveApiTransaction/", apiTransaction);
        }
    }
}
