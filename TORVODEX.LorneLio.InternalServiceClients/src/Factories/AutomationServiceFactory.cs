/*
 * Hands out automation service proxies from one shared instance, and the private constructor keeps
 * Instance the only way to reach it.
 */
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the automation service of the given deployment environment.
    /// </summary>
    public sealed class AutomationServiceFactory
    {
        public static AutomationServiceFactory Instance { get; } = new AutomationServiceFactory();

        private AutomationServiceFactory()
        {
        }

        public IAutomationService CreateServiceProxy(DeploymentEnvironment environment, string username, string password)
        {
            // Each call builds a new ChannelFactory and channel at the AutomationService .svc
            // address, with nothing cached between calls.
            return ServiceEndpoint.CreateChannel<IAutomationService>(environment, "AutomationService", username, password);
        }
    }
}
