/*
 * Passenger bags screen: set-up, then redraws from a Passengers model.
 */
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IPassengerBagsView : IBaseView
    {
        void InitializeView();
        void UpdatePassengerBags(Passengers passengers);
    }
}
