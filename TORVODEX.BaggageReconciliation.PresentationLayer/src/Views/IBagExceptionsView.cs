/*
 * Bag exceptions screen: set-up, redraw from a BagExceptions model, and opening passenger bags.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IBagExceptionsView : IBaseView
    {
        void InitializeView();
        void UpdateView(BagExceptions bagExceptions);
        void OpenPassengerBagsView();
    }
}
