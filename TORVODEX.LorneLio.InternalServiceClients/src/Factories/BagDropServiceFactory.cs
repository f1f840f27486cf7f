using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the bag drop service of the given deployment environment.
    /// </summary>
    public sealed class BagDropServiceFactory
    {
        public static BagDropServiceFactory Instance { get; } = new BagDropServiceFactory();

        private BagDropServiceFactory()
        {
        }

        public IBagDropService CreateServiceProxy(DeploymentEnvironment environment)
        {
            return ServiceEndpoint.CreateChannel<IBagDropService>(environment, "BagDropService");
        }
    }
}
