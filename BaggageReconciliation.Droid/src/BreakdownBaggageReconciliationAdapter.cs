/*
 * Supplies rows for the breakdown list, one per Breakdown in the wrapped collection, and uses the
 * row position as the id. Each row gets a tint chosen from the breakdown's tracking status, a
 * localized header, three localized column titles and four bag counts. UpdateBreakdowns swaps the
 * collection and notifies the list, so the visible rows are rebuilt through GetView.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.Shared.Managers;

namespace BaggageReconciliation.Droid.Activities
{
    public class BreakdownBaggageReconciliationAdapter : BaseAdapter<Breakdown>
    {
        private Breakdowns _breakdowns;
        private Context _context;

        public BreakdownBaggageReconciliationAdapter(Context context, Breakdowns breakdowns)
        {
            _context = context;
            _breakdowns = breakdowns;
        }

        public override Breakdown this[int position]
        {
            get { return _breakdowns[position]; }
        }

        public override int Count
        {
            get { return _breakdowns.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The convertView offered by the list is reused when present, and the item layout is
        /// inflated only for new rows. Inflating with attachToRoot false leaves it to the ListView
        /// to add the row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Breakdown breakdown = _breakdowns[position];

            View view = convertView;
            if (view == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.BreakdownBaggageReconciliationItem, parent, false);
            }

            RelativeLayout trkBreakdownVignetteBtn = (RelativeLayout)view.FindViewById(Resource.Id.trkBreakdownVignetteBtn);

            TextView txtBreakdownVignetteTitle = (TextView)view.FindViewById(Resource.Id.txtBreakdownVignetteTitle);
            ImageView imgBreakdownVignetteLogo = (ImageView)view.FindViewById(Resource.Id.imgBreakdownVignetteLogo);
            TextView txtBreakdownChecked = (TextView)view.FindViewById(Resource.Id.txtBreakdownChecked);
            TextView txtPrioritizedBadge = (TextView)view.FindViewById(Resource.Id.txtPrioritizedBadge);
            TextView txtBreakdownGate = (TextView)view.FindViewById(Resource.Id.txtBreakdownGate);
            TextView txtMiscBadge = (TextView)view.FindViewById(Resource.Id.txtMiscBadge);
            TextView txtCheckedTitle = (TextView)view.FindViewById(Resource.Id.txtCheckedTitle);
            TextView txtGateTitle = (TextView)view.FindViewById(Resource.Id.txtGateTitle);
            TextView txtPrioritizedTitle = (TextView)view.FindViewById(Resource.Id.txtPrioritizedTitle);

            // Origin and Missorted get amber, Offloaded and DCSHotSheet get deep orange, and
            // Loaded and Plane get grey. Any other status sets no tint here, so a reused row keeps
            // the tint it already had.
            switch (breakdown.TrackingStatus)
            {
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.Origin:
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.Missorted:
                    trkBreakdownVignetteBtn.BackgroundTintList = ContextCompat.GetColorStateList(_context, Resource.Color.amber);
                    break;
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.Offloaded:
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.DCSHotSheet:
                    trkBreakdownVignetteBtn.BackgroundTintList = ContextCompat.GetColorStateList(_context, Resource.Color.deepOrange);
                    break;
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.Loaded:
                case TORVODEX.LorneLio.Enums.BagTrackingStatus.Plane:
                    trkBreakdownVignetteBtn.BackgroundTintList = ContextCompat.GetColorStateList(_context, Resource.Color.grey);
                    break;

            }

            // These texts arrive asynchronously, so GetView returns before they are set. Each
            // title appears once its Localize call completes.
            UpdateBreakdownTextView(txtBreakdownVignetteTitle, breakdown.HeaderTitle);
            UpdateBreakdownTextView(txtCheckedTitle, "Checked");
            UpdateBreakdownTextView(txtPrioritizedTitle, "Priority");
            UpdateBreakdownTextView(txtGateTitle, "Gate");

            // Each count is shown as a plain integer through ToString. The miscellaneous count
            // gets no title in this method.
            txtBreakdownChecked.Text = breakdown.CheckedBagsCount.ToString();
            txtPrioritizedBadge.Text = breakdown.PriorityBagsCount.ToString();
            txtBreakdownGate.Text = breakdown.GateBagsCount.ToString();
            txtMiscBadge.Text = breakdown.MiscellaneousBagsCount.ToString();

            return view;
        }

        /// <summary>
        /// This is async void, so the caller does not wait. The awaited
        /// LocalizationManager.Localize result is written into the given TextView when it
        /// completes.
        /// </summary>
        private async void UpdateBreakdownTextView(TextView textView, string value)
        {
            textView.Text = await LocalizationManager.Localize(value);
        }

        /// <summary>
        /// The whole reference is replaced, not merged. NotifyDataSetChanged makes the list read
        /// Count again and redraw its rows.
        /// </summary>
        public void UpdateBreakdowns(Breakdowns breakdowns)
        {
            _breakdowns = breakdowns;
            NotifyDataSetChanged();
        }
    }
}
