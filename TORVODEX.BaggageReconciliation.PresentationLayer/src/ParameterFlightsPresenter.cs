using System;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class ParameterFlightsPresenter : BasePresenter
    {
        private IParameterFlightsView _view;
        private Flights _flights;

	/// <summary>
	/// Initializes a new instance of the <see cref="ParameterFlightsPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public ParameterFlightsPresenter(IParameterFlightsView view)
        {
            _view = view;
        }

	/// <summary>
	/// Views the attached.
	/// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();

            _view.InitializeView();
            _view.InitializeTable();
            _view.GetFlights();
        }

	/// <summary>
	/// Gets the flights.
	/// </summary>
	/// <param name="airportIATA">The airport iata.</param>
        public async Task<Flights> GetFlights(string airportIATA)
        {
            try
            {
                _view.ShowProgress("Getting flights...");

                // Lists only active flights whose origin or destination matches the given airport
                // code.
                _flights = await FlightService.GetActiveFlightsWithOriginOrDestinationMatching(airportIATA);
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Flight Error", "Error getting flight list!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }

            // After a failure this returns the earlier flights, or null.
            return _flights;
        }

	/// <summary>
	/// Searches the string changed.
	/// </summary>
	/// <param name="searchText">The search text.</param>
        public void SearchStringChanged(string searchText)
        {
            if (_flights == null)
                return;

            // generate new filtered collection
            Flights filteredFlights= _flights.FilterBySearchString(searchText);

            _view.UpdateFlights(filteredFlights);
        }
    }
}
