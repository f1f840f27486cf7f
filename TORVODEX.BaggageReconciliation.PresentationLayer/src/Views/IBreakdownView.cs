/*
 * Breakdown screen: set-up, then redraws from a Breakdowns model.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IBreakdownView : IBaseView
    {
        void InitializeView();
        void UpdateBreakdown(Breakdowns breakdowns);
    }
}
