using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the DCS service of the given deployment environment.
    /// </summary>
    public sealed class DcsServiceFactory
    {
        public static DcsServiceFactory Instance { get; } = new DcsServiceFactory();

        private DcsServiceFactory()
        {
        }

        public IDcsService CreateServiceProxy(DeploymentEnvironment environment, string username, string password)
        {
            return ServiceEndpoint.CreateChannel<IDcsService>(environment, "DcsService", username, password);
        }
    }
}
