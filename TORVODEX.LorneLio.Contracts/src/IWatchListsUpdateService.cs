/*
 * Declares a WCF contract for reading the size of a watchlists file by name and for checking
 * whether the service is up.
 */
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "IWatchlistsUpdateService")]
    public interface IWatchlistsUpdateService
    {
        [OperationContract(Name = "GetWatchlistsFileSize")]
        long GetWatchlistsFileSize(string watchlistsFilename);

        [OperationContract(Name = "IsServiceAvailable")]
        bool IsServiceAvailable();
    }
}
