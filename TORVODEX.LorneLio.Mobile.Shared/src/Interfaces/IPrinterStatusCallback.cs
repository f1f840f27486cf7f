/*
 * Receives two independent boolean statuses through BpStatusReceived and BtStatusReceived.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface IPrinterStatusCallback
    {
        void BpStatusReceived(bool status);
        void BtStatusReceived(bool status);
    }
}
