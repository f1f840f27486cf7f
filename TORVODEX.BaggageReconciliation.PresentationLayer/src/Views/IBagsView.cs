/*
 * Bags list screen: view and table set-up, then redraws from a Bags model.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IBagsView : IBaseView
    {
        void InitializeView();
        void InitializeTable();
        void UpdateBags(Bags bags);
    }
}
