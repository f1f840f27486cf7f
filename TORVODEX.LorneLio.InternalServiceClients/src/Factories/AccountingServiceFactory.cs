/*
 * Hands out accounting service proxies from one shared instance; ServiceEndpoint turns the
 * environment and credentials into an HTTPS channel with Basic authentication.
 */
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the accounting service of the given deployment environment.
    /// </summary>
    public sealed class AccountingServiceFactory
    {
        public static AccountingServiceFactory Instance { get; } = new AccountingServiceFactory();

        private AccountingServiceFactory()
        {
        }

        public IAccountingService CreateServiceProxy(DeploymentEnvironment environment, string username, string password)
        {
            // Any environment other than Development, Test or Production makes GetHost throw
            // ArgumentException before a channel is created.
            return ServiceEndpoint.CreateChannel<IAccountingService>(environment, "AccountingService", username, password);
        }
    }
}
