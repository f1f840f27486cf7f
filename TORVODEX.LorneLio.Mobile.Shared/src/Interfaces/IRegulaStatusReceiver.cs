/*
 * Scanner status receiver: an initialization error message, successful initialization, or scanning
 * cancellation.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface IRegulaStatusReceiver
    {
        void RegulaErrorReceived(string initError);
        void RegulaScannerInitialized();
        void RegulaScanningCancelled();
    }
}
