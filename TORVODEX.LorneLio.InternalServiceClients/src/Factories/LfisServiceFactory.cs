using System.ServiceModel;
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.InternalServiceClients.SOAP;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the biometrics (LFIS) service of the given deployment environment. The
    /// contract is duplex, which works only over TCP; the service's notifications go to an
    /// LfisServiceCallback.
    /// </summary>
    public sealed class LfisServiceFactory
    {
        public static LfisServiceFactory Instance { get; } = new LfisServiceFactory();

        private LfisServiceFactory()
        {
        }

        public ILfisService CreateServiceProxy(DeploymentEnvironment environment)
        {
            var factory = new DuplexChannelFactory<ILfisService>(new InstanceContext(new LfisServiceCallback()), new NetTcpBinding(),
                new EndpointAddress(string.Format("net.tcp://{0}/LfisService.svc", ServiceEndpoint.GetHost(environment))));

            return factory.CreateChannel();
        }
    }
}
