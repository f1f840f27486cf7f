using System;
using System.ServiceModel;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Addresses and bindings shared by the SOAP proxy factories: one host per deployment
    /// environment (the hosts of the web API), one .svc endpoint per service.
    /// </summary>
    internal static class ServiceEndpoint
    {
        internal static string GetHost(DeploymentEnvironment environment)
        {
            switch (environment)
            {
                case DeploymentEnvironment.Development:
                    return "api-dev.webservice.example";
                case DeploymentEnvironment.Test:
                    return "api-test.webservice.example";
                case DeploymentEnvironment.Production:
                    return "api.webservice.example";
                default:
                    throw new ArgumentException("A deployment environment is required to create a service proxy.", nameof(environment));
            }
        }

        /// <summary>
        /// A channel over HTTPS without credentials.
        /// </summary>
        internal static TChannel CreateChannel<TChannel>(DeploymentEnvironment environment, string serviceName)
        {
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            var factory = new ChannelFactory<TChannel>(binding, GetAddress(environment, serviceName));

            return factory.CreateChannel();
        }

        /// <summary>
        /// A channel over HTTPS that authenticates with Basic credentials.
        /// </summary>
        internal static TChannel CreateChannel<TChannel>(DeploymentEnvironment environment, string serviceName, string username, string password)
        {
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            var factory = new ChannelFactory<TChannel>(binding, GetAddress(environment, serviceName));
            factory.Credentials.UserName.UserName = username;
            factory.Credentials.UserName.Password = password;

            return factory.CreateChannel();
        }

        private static EndpointAddress GetAddress(DeploymentEnvironment environment, string serviceName)
        {
            return new EndpointAddress(string.Format("https://{0}/soap/{1}.svc", GetHost(environment), serviceName));
        }
    }
}
