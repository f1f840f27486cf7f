using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views.Parameters
{
    public interface IParameterFlightsView : IBaseView
    {
        void InitializeView();
        void InitializeTable();

        /// <summary>
        /// The view asks the presenter for the flights of the selected airport and shows them.
        /// </summary>
        void GetFlights();
        void UpdateFlights(Flights flights);
    }
}
