/*
 * Loads the passenger-owned bags for the flight held in Parameters, optionally narrowed to one bag
 * number, and gives the view one Passenger per owner with that owner's bags attached.
 * RefreshPassengers fetches the bags through BagService, then sorts and groups them by OwnerID.
 * GroupPassengerBags turns each group into a Passenger. The progress indicator is shown before the
 * fetch and hidden in finally, so it clears whether the load works or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    public class PassengerBagsPresenter : BasePresenter
    {
        private IPassengerBagsView _view;

        #region [CTOR]

        /// <summary>
        /// Initializes a new instance of the <see cref="TORVODEX.BaggageReconciliation.PresentationLayer.PassengerBagsPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        public PassengerBagsPresenter(IPassengerBagsView view)
        {
            _view = view;
        }


        #endregion

        #region [VIEW EVENTS]

        /// <summary>
        /// Occurs when the [view attached] event is triggered.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();
            _view.InitializeView();
        }

        /// <summary>
        /// Occurs when the old passengers list need to be refreshed.
        /// </summary>
        public async void RefreshPassengers(string bagNo)
        {
            var allPassengers = new Passengers();
            var allBags = new Bags();

            try
            {
                _view.ShowProgress("Getting bags...");
                // Parameters.Flight is read without a check, so a flight must be set before this
                // runs; a null flight throws inside the try and ends in the "Bag Error" dialog.
                allBags = await BagService.GetBags(new BagFilter()
                {
                    FlightID = Parameters.Flight.ID,
                    OwnerType = BagOwnerType.Passenger,
                    BagNo = bagNo
                });

                // Sorting before grouping puts the groups in ascending OwnerID order, because
                // GroupBy keeps groups in the order their keys first appear; for example, owners
                // B, A, B become group A, then group B.
                var groupedBags = allBags.OrderBy(x => x.OwnerID).GroupBy(x => x.OwnerID).ToList();

                allPassengers = GroupPassengerBags(groupedBags);

                _view.UpdatePassengerBags(allPassengers);
            }
            catch (Exception ex)
            {
                // Any failure gives the same fixed message, and the exception details are not
                // shown.
                _view.ShowDialog("Bag Error", "Error getting bags by filter.  Please try again.");
            }
            finally
            {
                _view.HideProgress();
            }
        }

        /// <summary>
        /// Each group yields one Passenger whose ID is the group key, so the result holds as many
        /// passengers as there are distinct owners.
        /// </summary>
        private Passengers GroupPassengerBags(List<IGrouping<Guid, Bag>> groupedBags)
        {
            Passenger singlePassenger = null;
            var allPassengers = new Passengers();

            //Group all the bags by owner id
            foreach (var group in groupedBags)
            {
                var ownerId = group.Key;
                var allOwnerBags = group.ToList();

                //Group the bags by their tab number
                singlePassenger = new Passenger();
                singlePassenger.ID = ownerId;
                singlePassenger.Bags = new Bags();
                foreach (var bag in allOwnerBags)
                {
                    // The names are overwritten for each bag, so the passenger ends up with the
                    // names on the group's last bag; if one owner's bags carry different names,
                    // only the last one is kept.
                    singlePassenger.LastName = bag.LastName;
                    singlePassenger.FirstName = bag.FirstName;
                    singlePassenger.Bags.Add(bag);
                }

                allPassengers.Add(singlePassenger);
            }

            return allPassengers;
        }

        #endregion
    }
}
