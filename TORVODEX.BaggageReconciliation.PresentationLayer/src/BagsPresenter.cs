using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using System;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <summary>
	/// Presenter for Bags View
	/// </summary>
	public class BagsPresenter : BasePresenter
	{
		#region FIELDS
		private IBagsView _view;
		private Bags _bags;
		private BagFilter _bagFilter;
		#endregion

		#region CONSTRUCTORS
		/// <summary>
		/// Initializes a new instance of the <see cref="BagsPresenter" /> class.
		/// </summary>
		/// <param name="view">The view.</param>
		public BagsPresenter(IBagsView view)
		{
			_view = view;
			_bagFilter = new BagFilter();
		}
		#endregion

		#region EVENT HANDLERS
		/// <summary>
		/// Views the attached.
		/// </summary>
		public override async void ViewAttached()
		{
			base.ViewAttached();

			_view.InitializeView();
			_view.InitializeTable();
			// ViewAttached is async void, so a caller cannot await the first load. GetBags catches
			// its own exceptions.
			await GetBags();
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Gets the bag filter.
		/// </summary>
		/// <value>
		/// The bag filter.
		/// </value>
		public BagFilter BagFilter
		{
			get
			{
				return _bagFilter;
			}
		}
		#endregion

		/// <summary>
		/// Gets the bags in the system.
		/// </summary>
		/// <param name="filter">The filter.</param>
		/// <returns>A list of bags.</returns>
		public async Task<Bags> GetBags(BagFilter filter = null)
		{
			try
			{
				_view.ShowProgress("Getting bags...");

				if (filter == null)
				{
					filter = new BagFilter();
				}

				// The filter passed in becomes the stored filter, so a later manual sort reloads
				// with the same criteria.
				_bagFilter = filter;

				// FlightID is always overwritten with the selected flight, so a flight set by the
				// caller is ignored. Parameters.Flight must be set before this runs.
				_bagFilter.FlightID = Parameters.Flight.ID;

				_bags = await BagService.GetBags(_bagFilter);

				if (_bags == null)
				{
					_bags = new Bags();
				}

				_view.UpdateBags(_bags);
			}
			catch (Exception ex)
			{
				_view.ShowDialog("Bag Error", "Error getting bags!" + Environment.NewLine + "Reason: " + ex.Message);
			}
			finally
			{
				_view.HideProgress();
			}

			// After a failure this returns the bags from the previous successful load, or null if
			// none has succeeded yet.
			return _bags;
		}

		/// <summary>
		/// Manual Sort of a bag
		/// </summary>
		/// <param name="bagNumber"></param>
		public async void ManuallySortBag(string bagNumber)
		{
			ScanViewModel scanViewModel = new ScanViewModel();
			BagTracking newBagTracking = new BagTracking();
			try
			{
				// A tracking record is built from the typed bag number, then saved, and the list
				// is reloaded with the current filter.
				newBagTracking = newBagTracking.BuildBagTracking(bagNumber, false, false);

				scanViewModel.BagReconciliation = await BagTrackingService.SaveBagTracking(newBagTracking, true);

				await GetBags(_bagFilter);
			}
			catch (Exception ex)
			{
				_view.ShowDialog("Bag Error", "Error sorting bag!" + Environment.NewLine + "Reason: " + ex.Message);
			}
		}
	}
}
