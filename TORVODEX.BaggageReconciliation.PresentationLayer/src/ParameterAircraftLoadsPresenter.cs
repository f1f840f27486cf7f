/*
 * Loads the aircraft loads of the current flight's bag reconciliation for a parameter selection
 * list. On attach the view is initialized, its table set up and its GetAircraftLoads called. This
 * presenter's GetAircraftLoads fetches the reconciliation for Parameters.Flight.ID and
 * Parameters.AirportIATA and keeps only its AircraftLoads in a field.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class ParameterAircraftLoadsPresenter : BasePresenter
    {
        private IParameterAircraftLoadsView _view;
        private AircraftLoads _aircraftLoads;
	/// <summary>
	/// Initializes a new instance of the <see cref="ParameterAircraftLoadsPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public ParameterAircraftLoadsPresenter(IParameterAircraftLoadsView view)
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
            _view.GetAircraftLoads();
        }

	/// <summary>
	/// Gets the aircraft loads.
	/// </summary>
        public async Task<AircraftLoads> GetAircraftLoads()
        {
            BagReconciliation bagReconciliation = null;
            try
            {
                _view.ShowProgress("Getting aircraft loads...");
                bagReconciliation = await BagTrackingService.GetBaggageReconciliationDetailsForFlight(Parameters.Flight.ID, Parameters.AirportIATA,false);
                // A null reconciliation throws here and is handled by the catch like a failed
                // fetch.
                _aircraftLoads = bagReconciliation.AircraftLoads;
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Aircraft Load Error", "Error getting aircraft load list!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }

            // After a failure this returns the loads from the last successful call, or null if
            // there was none.
            return _aircraftLoads;
        }
    }
}
