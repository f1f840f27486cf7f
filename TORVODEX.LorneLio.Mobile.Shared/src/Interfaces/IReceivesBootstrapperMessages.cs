/*
 * Receiver for text messages during bootstrapping, one string per call.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface IReceivesBootstrapperMessages
    {
        void BootstrappingMessageReceived(string message);
    }
}
