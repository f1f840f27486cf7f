/*
 * Single rush bag screen: set-up and loading one bag.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IRushBagView : IBaseView
    {
        void InitializeView();
        void LoadRushBag(Bag rushBag);
    }
}
