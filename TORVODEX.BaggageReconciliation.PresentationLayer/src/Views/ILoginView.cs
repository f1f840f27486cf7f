/*
 * Login screen: set-up, status message with optional progress, and return to start.
 */
namespace TORVODEX.BaggageReconciliation.Views
{
    public interface ILoginView : IBaseView
    {
        void InitializeView();
        void UpdateLoginMessage(string message, bool showProgress = false);
        void GoBackToStartScreen();
    }
}
