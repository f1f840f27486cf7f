/*
 * Loads the bag containers of the current flight's bag reconciliation and filters them as the user
 * types. On attach the view and table are initialized and the view's GetBagContainers is called.
 * This presenter's GetBagContainers fetches the reconciliation for Parameters.Flight.ID and
 * Parameters.AirportIATA and keeps its BagContainers in a field. SearchStringChanged filters that
 * stored full list and passes the result to the view without replacing the field.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class ParameterBagContainersPresenter : BasePresenter
    {
        private IParameterBagContainersView _view;
        private BagContainers _bagContainers;
	/// <summary>
	/// Initializes a new instance of the <see cref="ParameterBagContainersPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public ParameterBagContainersPresenter(IParameterBagContainersView view)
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
            _view.GetBagContainers();
        }

	/// <summary>
	/// Gets the bag containers.
	/// </summary>
        public async Task<BagContainers> GetBagContainers()
        {
            BagReconciliation bagReconciliation = null;
            try
            {
                _view.ShowProgress("Getting containers...");
                bagReconciliation = await BagTrackingService.GetBaggageReconciliationDetailsForFlight(Parameters.Flight.ID, Parameters.AirportIATA,false);
                // A null reconciliation throws here and lands in the catch, leaving _bagContainers
                // at its earlier value.
                _bagContainers = bagReconciliation.BagContainers;
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Bag Containers Error", "Error getting bag containers list!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }

            return _bagContainers;
        }

	/// <summary>
	/// Searches the string changed.
	/// </summary>
	/// <param name="searchText">The search text.</param>
        public void SearchStringChanged(string searchText)
        {
            // Before a successful load there is nothing to filter, so the view is left unchanged.
            if (_bagContainers == null)
                return;

            // generate new filtered collection
            BagContainers filteredBagContainers = _bagContainers.FilterBySearchString(searchText);

            // The stored list is never replaced by a filtered one, so each new search text is
            // applied to all containers and not to the previous result.
            _view.UpdateBagContainers(filteredBagContainers);
        }
    }
}
