using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the APIS service of the given deployment environment.
    /// </summary>
    public sealed class ApisServiceFactory
    {
        public static ApisServiceFactory Instance { get; } = new ApisServiceFactory();

        private ApisServiceFactory()
        {
        }

        public IApisService CreateServiceProxy(DeploymentEnvironment environment, string username, string password)
        {
            return ServiceEndpoint.CreateChannel<IApisService>(environment, "ApisService", username, password);
        }
    }
}
