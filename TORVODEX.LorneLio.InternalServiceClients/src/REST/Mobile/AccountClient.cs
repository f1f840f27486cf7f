/*
 * Fetches a Token from mobile/accounts with an argument-free GET. string.Format over the
 * brace-free interpolated string leaves the path unchanged.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs.Mobile;

namespace TORVODEX.LorneLio.InternalServiceClients.REST.Mobile
{
    public class AccountClient : BaseClient
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<Token> GetAccount()
        {
            Token token = await GetDataAsync<Token>(string.Format($"mobile/accounts"));

            return token;       
        }
        #endregion
    }
}
