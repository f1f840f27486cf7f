using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Factories
{
    /// <summary>
    /// Creates proxies for the watchlists update service of the given deployment environment.
    /// </summary>
    public sealed class WatchlistsUpdateServiceFactory
    {
        public static WatchlistsUpdateServiceFactory Instance { get; } = new WatchlistsUpdateServiceFactory();

        private WatchlistsUpdateServiceFactory()
        {
        }

        public IWatchlistsUpdateService CreateServiceProxy(DeploymentEnvironment environment, string username, string password)
        {
            return ServiceEndpoint.CreateChannel<IWatchlistsUpdateService>(environment, "WatchlistsUpdateService", username, password);
        }
    }
}
