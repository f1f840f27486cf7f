using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the Luggage Logistics service of the given deployment environment.
    /// </summary>
    public sealed class LuggageLogisticsFactory
    {
        public static LuggageLogisticsFactory Instance { get; } = new LuggageLogisticsFactory();

        private LuggageLogisticsFactory()
        {
        }

        public ILuggageLogisticsService CreateServiceProxy(DeploymentEnvironment environment)
        {
            return ServiceEndpoint.CreateChannel<ILuggageLogisticsService>(environment, "LuggageLogisticsService");
        }
    }
}
