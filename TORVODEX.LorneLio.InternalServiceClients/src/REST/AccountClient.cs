/*
 * Static wrappers for the account routes of the web API. Each method names a route relative to the
 * API base URL and leaves authentication, JSON handling and envelope unwrapping to the inherited
 * helpers.
 */
using TORVODEX.LorneLio.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class AccountClient : BaseClient
    {
        public static async Task<bool> IsServiceAvailable()
        {
            return await GetDataAsync<bool>("accounts/isserviceavailable"); 
        }

        /// <summary>
        /// Passes false for authentication, so the request carries no credentials and uses the
        /// shared client cached under an empty key. A caller can therefore get this result before
        /// any token is set, though the application type and deployment environment must still be
        /// set.
        /// </summary>
        public static async Task<string> Authenticate(AuthenticationRequest authenticationRequest)
        {
            return await PostDataAsync<string>("accounts/Authenticate", authenticationRequest, false);
        }

        public static async Task<Token> GetAccount()
        {
            string uriSuffix = string.Format("accounts");
            return await GetDataAsync<Token>(uriSuffix);
        }

        public static async Task<string> GetLicense()
        {
            string uriSuffix = string.Format("accounts/getlicense/");
            return await GetDataAsync<string>(uriSuffix);
        }

        public static async Task<int> GetPasswordMaximumLoginFailures()
        {
            return await GetDataAsync<int>("accounts/GetPasswordMaximumLoginFailures");
        }

        public static async Task<bool> Register(TokenRegistration token)
        {
            return await PostDataAsync<bool>("accounts/register/", token);
        }

        public static async Task<string> GetApplicationVersion(string applicationName, string os)
        {
            return await GetDataAsync<string>(string.Format("accounts/applicationversion?applicationName={0}&applicationOS={1}",
                 applicationName, os));
        }
    }
}
