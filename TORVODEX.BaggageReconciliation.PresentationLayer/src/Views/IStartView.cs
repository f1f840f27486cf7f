/*
 * Start screen: status text, ready signal, and opening login or parameters.
 */
namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IStartView : IBaseView
    {
        void ReadyToStart();
        void UpdateStatusMessage(string message);
        void OpenLoginActivity();
        void OpenParametersActivity();
    }
}
