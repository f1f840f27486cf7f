/*
 * Reads the current user from the BRS REST client and turns it into a user view model for the
 * presentation layer, with no further checks or changes.
 */
using System;
using System.Threading.Tasks;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using InternalServiceDTO = TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.ObjectMapper;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class AccountService
    {
        public static async Task<vm.User> GetUser()
        {
            var user = await BrsClient.GetUser();

            // Only these four fields are copied to the view model. A null user from the client
            // would throw here on the first property read.
            return new vm.User
            {
                IsActive = user.IsActive,
                IsBrsEnabled = user.IsBrsEnabled,
                Password = user.Password,
                Username = user.Username
            };
        }
    }
}
