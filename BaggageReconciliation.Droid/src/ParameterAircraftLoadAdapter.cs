/*
 * Supplies aircraft load rows to an Android list. Row count and item lookup read straight from the
 * held AircraftLoads collection. GetView builds a fresh BagTrackingDetails view model for each row
 * and pushes it into that row's details control. UpdateAircraftLoads swaps the collection and asks
 * the list to redraw.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
	/// <summary>
	/// List adapter for aircraft loads. Each row reuses the BagTrackingDetails control.
	/// </summary>
	public class ParameterAircraftLoadAdapter : BaseAdapter<AircraftLoad>
	{
        /// <summary>
        /// Backing collection for the indexer, Count and GetView; only UpdateAircraftLoads replaces
        /// it, and only with a non-null value.
        /// </summary>
        AircraftLoads _aircraftLoads;

        Context _context;

		public ParameterAircraftLoadAdapter(Context context, AircraftLoads aircraftLoads)
		{
            this._context = context;
            this._aircraftLoads = aircraftLoads;
		}

        public override AircraftLoad this[int position]
        {
            get
            {
                return this._aircraftLoads[position];
            }
        }

        public override int Count
        {
            get
            {
                return this._aircraftLoads.Count;
            }
        }

        /// <summary>
        /// The id is just the row position, so row 3 has id 3 whatever load currently sits there.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            AircraftLoad aircraftLoad = this._aircraftLoads[position];

            // The view model is rebuilt on every call, even for a recycled row. The weight unit
            // goes in as its string form in lower case.
            var viewModel = new BagTrackingDetails(aircraftLoad,
                aircraftLoad.WeightUnits.ToString().ToLower(), false, false);

            // The list passes in a recycled row when one is free. A new row is inflated only when
            // there is none, and with attachToRoot false because the list attaches the row itself.
            var itemView = convertView;            
            if (itemView == null)
            {
                itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ParameterBagContainerItem, parent, false);
            }

            // The details control is looked up on each call, and UpdateView overwrites whatever
            // load the recycled row showed before.
            var detailsView = itemView.FindViewById<Controls.BagTrackingDetails>(Resource.Id.pnlBagTrackingDetails);
            detailsView.UpdateView(viewModel);

            return itemView;
        }

        public void UpdateAircraftLoads(AircraftLoads aircraftLoads)
        {
            if (aircraftLoads != null)
            {
                this._aircraftLoads = aircraftLoads;
            }
            // Runs even when the argument was null, so the list redraws from the unchanged
            // collection.
            NotifyDataSetChanged();
        }
    }
}
