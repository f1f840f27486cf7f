/*
 * Rush bags list screen: view and table set-up, redraws from Bags, and opening one bag.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IRushBagsView : IBaseView
    {
        void InitializeView();
        void InitializeTable();
        void UpdateRushBags(Bags rushBags);
        void OpenRushBag(Bag rushBag);
    }
}
