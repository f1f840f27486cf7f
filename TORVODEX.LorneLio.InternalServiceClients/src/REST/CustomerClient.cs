/*
 * Retrieves the customer list with one GET call and returns the deserialized Customers object.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class CustomerClient : BaseClient
    {
        public async static Task<Customers> GetCustomers()
        {
            return await GetDataAsync<Customers>("customers/GetCustomers");
        }
    }
}
