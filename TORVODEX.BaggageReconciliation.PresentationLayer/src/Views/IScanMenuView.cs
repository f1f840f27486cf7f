/*
 * Scan menu screen: set-up and a request to leave the application.
 */
namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IScanMenuView : IBaseView
    {
        void InitializeView();
        void ExitApplication();
    }
}
