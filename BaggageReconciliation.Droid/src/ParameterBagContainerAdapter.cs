/*
 * Feeds a ListView of bag containers and draws every row with the BagTrackingDetails control from
 * the DetailsBagTrackingRow layout. Each row's view-model is rebuilt from its container and the
 * shared Parameters.FlightWeightUnits on every GetView call. Item ids are simply list positions.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using BaggageReconciliation.Droid.Controls;
using Android.Views;

namespace BaggageReconciliation.Droid.Activities
{
    public class ParameterBagContainerAdapter : BaseAdapter<BagContainer>
    {
        BagContainers _bagContainers;
        Context _context;
        public ParameterBagContainerAdapter(Context context, BagContainers bagContainers)
        {
            _context = context;
            _bagContainers = bagContainers;
        }

        public override BagContainer this[int position]
        {
            get { return _bagContainers[position]; }
        }

        public override int Count
        {
            get { return _bagContainers.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BagContainer bagContainer = _bagContainers[position];
            // Because a fresh view-model is built on each call, a change to
            // Parameters.FlightWeightUnits shows up on the next redraw.
            var bagTrackingDetail = new TORVODEX.BaggageReconciliation.ViewModels.BagTrackingDetails(bagContainer, Parameters.FlightWeightUnits, false);

            // convertView is reused when Android offers it. Otherwise the row is inflated without
            // being attached to parent, as adapters require.
            View row = convertView ??
            LayoutInflater.From(parent.Context)
            .Inflate(Resource.Layout.DetailsBagTrackingRow, parent, false);

            // The row layout must contain a BagTrackingDetails control with this id, or
            // detailsView is null.
            BaggageReconciliation.Droid.Controls.BagTrackingDetails detailsView = row.FindViewById<BaggageReconciliation.Droid.Controls.BagTrackingDetails>(Resource.Id.detailsDuplexScanBagTrackingBagTrackingDetails);
            detailsView.UpdateView(bagTrackingDetail);
            
            return row;
        }

        public void UpdateBagContainers(BagContainers bagContainers)
        {
            // A null list is ignored, so the previous containers stay, but NotifyDataSetChanged
            // still runs and redraws them.
            if (bagContainers != null)
                _bagContainers = bagContainers;
            this.NotifyDataSetChanged();
        }
    }
}
