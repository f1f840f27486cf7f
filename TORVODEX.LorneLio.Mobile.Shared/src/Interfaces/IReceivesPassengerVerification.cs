/*
 * Argument-less notification that a passenger has been verified, with no return value.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface IReceivesPassengerVerification
    {
        void PassengerVerified();
    }
}
