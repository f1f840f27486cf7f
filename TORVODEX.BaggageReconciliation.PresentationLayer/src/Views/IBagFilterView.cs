/*
 * Bag filter screen, set up with a current filter and told to apply one.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IBagFilterView : IBaseView
    {
        void InitializeView(BagFilter bagFilter);
        void ApplyFilter(BagFilter filter);
    }
}
