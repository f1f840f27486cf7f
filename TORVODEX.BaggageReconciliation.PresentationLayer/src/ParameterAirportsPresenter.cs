using System;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class ParameterAirportsPresenter : BasePresenter
    {
        private IParameterAirportsView _view;
        private Airports _airports;

	/// <summary>
	/// Initializes a new instance of the <see cref="ParameterAirportsPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public ParameterAirportsPresenter(IParameterAirportsView view)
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
            _view.GetAirports();
        }

	/// <summary>
	/// Gets the airports.
	/// </summary>
        public async Task<Airports> GetAirports()
        {
            try
            {
                _view.ShowProgress("Getting airports...");

                // The full airport list is kept so that searching can filter it locally without
                // another call.
                _airports = await AirportService.GetAirports();
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Airport Error", "Error getting airport list!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }

            // Returns null if the first load failed.
            return _airports;
        }

	/// <summary>
	/// Searches the string changed.
	/// </summary>
	/// <param name="searchText">The search text.</param>
        public void SearchStringChanged(string searchText)
        {
            if (_airports == null)
                return;

            // generate new filtered collection
            Airports filteredAirports = _airports.FilterBySearchString(searchText);

            _view.UpdateAirports(filteredAirports);
        }
    }
}
