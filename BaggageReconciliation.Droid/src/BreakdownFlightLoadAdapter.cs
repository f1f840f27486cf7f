/*
 * Supplies rows for the aircraft load list, one per AircraftLoad, each drawn by a
 * BagTrackingDetails control from the Controls namespace. A BagTrackingDetails view model is built
 * fresh for each row from the load, its weight units as text and the planned-load flag. A change
 * to IsUsePlannedLoad shows only once the list is notified and the rows are redrawn.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Controls;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
    public class BreakdownFlightLoadAdapter : BaseAdapter<AircraftLoad>
    {
        private AircraftLoads _aircraftLoads;
        private Context _context;
        private Boolean _isUsePlannedLoad;

        public BreakdownFlightLoadAdapter(Context context, AircraftLoads aircraftLoads)
        {
            _context = context;
            _aircraftLoads = aircraftLoads;
            // The flag starts as false, and the load fragment's switch sets it.
            _isUsePlannedLoad = false;
        }

        public Boolean IsUsePlannedLoad
        {
            get { return _isUsePlannedLoad; }
            set { _isUsePlannedLoad = value; }
        }

        public override AircraftLoad this[int position]
        {
            get { return _aircraftLoads[position]; }
        }

        public override int Count
        {
            get { return _aircraftLoads.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            AircraftLoad aircraftLoad = _aircraftLoads[position];
            // The view model is built on every GetView call, so a flag change takes effect as soon
            // as the rows are redrawn. The last argument is passed as false.
            TORVODEX.BaggageReconciliation.ViewModels.BagTrackingDetails bagTrackingDetails = new TORVODEX.BaggageReconciliation.ViewModels.BagTrackingDetails(aircraftLoad, aircraftLoad.WeightUnits.ToString(), _isUsePlannedLoad, false);

            View view = convertView;
            if (view == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.BagTrackingDetailsItem, parent, false);
            }
            
            // Fully qualified names tell the Android control apart from the view model of the same
            // name.
            BaggageReconciliation.Droid.Controls.BagTrackingDetails trkBagTrackingDetails = (BaggageReconciliation.Droid.Controls.BagTrackingDetails)view.FindViewById(Resource.Id.trkBagTrackingDetails);
            trkBagTrackingDetails.UpdateView(bagTrackingDetails);

            return view;
        }

        /// <summary>
        /// This swaps the whole collection and triggers a redraw.
        /// </summary>
        public void UpdateAircraftLoads(AircraftLoads aircraftLoads)
        {
            _aircraftLoads = aircraftLoads;
            NotifyDataSetChanged();
        }
    }
}
