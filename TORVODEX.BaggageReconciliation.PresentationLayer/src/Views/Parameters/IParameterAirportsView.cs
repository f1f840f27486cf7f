using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views.Parameters
{
    public interface IParameterAirportsView : IBaseView
    {
        void InitializeView();
        void InitializeTable();

        /// <summary>
        /// The view asks the presenter for the airports and shows them.
        /// </summary>
        void GetAirports();
        void UpdateAirports(Airports airports);
    }
}
