/*
 * Shows a flight's bag exceptions and lets the user open a per-passenger bag list for either of
 * two exception sets. On attach it initializes the view and pushes a BagExceptions view model
 * built from Session.BagReconciliation. Each Open method takes one bag list from that same
 * reconciliation and groups it by owner into Passengers. It stores the result in
 * Session.Passengers and only then asks the view to open the passenger bags view, so
 * Session.Passengers holds the set opened last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class BagExceptionsPresenter : BasePresenter
    {
        private IBagExceptionsView _view;

        /// <summary>
        /// Initializes a new instance of the <see cref="BagExceptionsPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public BagExceptionsPresenter(IBagExceptionsView view)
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

            GetBagExceptions();
        }

        /// <summary>
        /// Gets the bag exceptions.
        /// </summary>
        private void GetBagExceptions()
        {
            BagExceptions vm = new BagExceptions(Session.BagReconciliation);
            _view.UpdateView(vm);
        }

	/// <summary>
	/// Opens the passenger not on board bags loaded view.
	/// </summary>
        public void OpenPassengerNotOnBoardBagsLoadedView()
        {
            // A null list returns without touching Session.Passengers or opening anything, while
            // an empty list still replaces Session.Passengers with an empty Passengers and opens
            // the view.
            if (Session.BagReconciliation.LoadedBagsForNotOnBoardPassengers == null)
            {
                return;
            }

            // GroupBy keeps keys in order of first appearance, so sorting by OwnerID first yields
            // groups ordered by owner Guid.
            List<IGrouping<Guid, Bag>> groupBagsByOwner=Session.BagReconciliation.LoadedBagsForNotOnBoardPassengers.OrderBy(x => x.OwnerID).GroupBy(x => x.OwnerID).ToList();
            Session.Passengers = GroupPassengerBags(groupBagsByOwner);
            
            _view.OpenPassengerBagsView();
        }

	/// <summary>
	/// Opens the passengers on board bag not loaded view.
	/// </summary>
        public void OpenPassengersOnBoardBagNotLoadedView()
        {
            if (Session.BagReconciliation.NotLoadedBagsForOnBoardPassengers == null)
            {
                return;
            }

            List<IGrouping<Guid, Bag>> groupBagsByOwner = Session.BagReconciliation.NotLoadedBagsForOnBoardPassengers.OrderBy(x => x.OwnerID).GroupBy(x => x.OwnerID).ToList();
            Session.Passengers = GroupPassengerBags(groupBagsByOwner);

            _view.OpenPassengerBagsView();
        }

	/// <summary>
	/// Groups the passenger bags.
	/// </summary>
	/// <param name="groupedBags">The grouped bags.</param>
        private Passengers GroupPassengerBags(List<IGrouping<Guid, Bag>> groupedBags)
        {
            // Each Guid group becomes one Passenger: bags A and C owned by X and bag B owned by Y
            // give two passengers, X holding A and C and Y holding B.
            Passenger passenger = null;
            Passengers passengers = new Passengers();
            foreach (IGrouping<Guid, Bag> bagGroup in groupedBags)
            {
                Guid passengerId = bagGroup.Key;
                List<Bag> bags = bagGroup.ToList();

                passenger = new Passenger();
                passenger.ID = passengerId;
                passenger.Bags = new Bags();
                foreach (Bag bag in bags)
                {
                    // The name is copied from every bag in turn, so if bags in a group disagree,
                    // the last bag decides the passenger's name.
                    passenger.LastName = bag.LastName;
                    passenger.FirstName = bag.FirstName;
                    passenger.Bags.Add(bag);
                }
                passengers.Add(passenger);
            }

            return passengers;
        }
    }
}
