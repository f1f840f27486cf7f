/*
 * Fetches the current flight's bag reconciliation to show its breakdowns and keeps it for later
 * reads of its aircraft loads. GetBreakdowns loads it for Parameters.Flight.ID and
 * Parameters.AirportIATA, pushes the breakdowns to the view and stores the reconciliation in a
 * field. GetAircraftLoads only reads that field, so it needs a completed GetBreakdowns first.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using Microsoft.AppCenter.Crashes;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class BreakdownPresenter:BasePresenter
    {
        private IBreakdownView _view;
        private AircraftLoads _aircraftLoads;
        private BagReconciliation _bagReconciliation;

	/// <summary>
	/// Initializes a new instance of the <see cref="BreakdownPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public BreakdownPresenter(IBreakdownView view)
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
        }

	/// <summary>
	/// Gets the aircraft loads.
	/// </summary>
        public AircraftLoads GetAircraftLoads()
        {
            // No fetch happens here, and _bagReconciliation stays null until GetBreakdowns has
            // stored a result.
            _aircraftLoads=_bagReconciliation.AircraftLoads;
            return _aircraftLoads;
        }

	/// <summary>
	/// Refreshes the breakdown.
	/// </summary>
        public async Task<Breakdowns> GetBreakdowns()
        {
            try
            {
                _view.ShowProgress("Getting updated breakdown...");

                _bagReconciliation = await BagTrackingService.GetBaggageReconciliationDetailsForFlight(Parameters.Flight.ID, Parameters.AirportIATA,false);

                _view.UpdateBreakdown(_bagReconciliation.Breakdowns);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

                _view.ShowDialog("Breakdown Error", "Unable to retrieve breakdown." + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }

            // If the fetch throws, _bagReconciliation keeps the value from any earlier successful
            // call, so this returns those older breakdowns, or null when there were none.
            return _bagReconciliation?.Breakdowns;
        }
    }
}
