using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the WebSphere MQ comms service of the given deployment environment.
    /// </summary>
    public sealed class MqCommServiceFactory
    {
        public static MqCommServiceFactory Instance { get; } = new MqCommServiceFactory();

        private MqCommServiceFactory()
        {
        }

        public IWebSphereMqCommService CreateServiceProxy(DeploymentEnvironment environment)
        {
            return ServiceEndpoint.CreateChannel<IWebSphereMqCommService>(environment, "WebSphereMqCommService");
        }
    }
}
