/*
 * Lists rush bags for the flight in Parameters and starts the creation of new ones. ViewAttached
 * sets up the view and table, then awaits GetRushBags, which asks BagService for the flight's
 * non-deleted rush-owned bags, caches them and pushes them to the view. AddRushBag builds a Bag
 * owned by the flight with the carrier's next tag number and passes it to the view to edit;
 * nothing is saved here.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    public class RushBagsPresenter : BasePresenter
    {
        private IRushBagsView _view;
        /// <summary>
        /// This holds the last list fetched successfully. Because GetRushBags returns this field, a
        /// failed fetch returns the earlier list, or null if no fetch has worked yet.
        /// </summary>
        private Bags _rushBags;

        #region [CTOR]

        /// <summary>
        /// Initializes a new instance of the <see cref="TORVODEX.BaggageReconciliation.PresentationLayer.RushBagsPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        public RushBagsPresenter(IRushBagsView view)
        {
            _view = view;
        }

        #endregion

        #region [VIEW EVENTS]

        /// <summary>
        /// Occurs when the [view attached] event is triggered.
        /// </summary>
        public async override void ViewAttached()
        {
            base.ViewAttached();
            _view.InitializeView();
            _view.InitializeTable();
            await GetRushBags();
        }

        /// <summary>
        /// Occurs when the a new rush bag needs to be added.
        /// </summary>
        public async void AddRushBag()
        {
            Bag rushBag = new Bag();
            try
            {
                _view.ShowProgress("Adding rush bag...");
                // A rush bag's owner is the flight itself rather than a passenger, which is why
                // OwnerID takes the flight ID.
                rushBag.OwnerID = Parameters.Flight.ID;
                rushBag.OwnerType = BagOwnerType.Rush;
                // If getting the tag number fails, no rush bag screen opens and the dialog shows
                // the reason.
                rushBag.BagNo = await BagService.GetNextBagTagNumber(Parameters.Flight.CarrierCode);

                _view.OpenRushBag(rushBag);
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Add Rush Bag Error", "Error adding rush bag!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }
        }

        /// <summary>
        /// Gets the rush bags needed to display.
        /// </summary>
        public async Task<Bags> GetRushBags()
        {
            try
            {
                _view.ShowProgress("Getting rush bags...");
                Bags rushBags = null;
                var filter = new BagFilter()
                {
                    OwnerType = BagOwnerType.Rush,
                    FlightID = Parameters.Flight.ID,
                    IsDeleted = false
                };
                // A missing flight parameter throws above this call and is reported through the
                // same "Rush Bag Error" dialog.
                rushBags = await BagService.GetBags(filter);

                _rushBags = rushBags;
                _view.UpdateRushBags(_rushBags);
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Rush Bag Error", "Error getting rush bags!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }
            return _rushBags;
        }

        #endregion
    }
}
