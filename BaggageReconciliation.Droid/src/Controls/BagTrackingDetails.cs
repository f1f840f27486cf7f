/*
 * Binds one tile's view model to its inflated layout. Each constructor inflates the layout into
 * the control itself and caches the seven text views. UpdateView then copies the model's five
 * texts across and shows or hides the overweight and priority marks. The cached fields are set
 * only in Initialize, which both constructors run, so UpdateView can use them on any constructed
 * tile.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// Tile for one cart, container or aircraft hold: caption, bag count, weight, maximum weight,
    /// and overweight and priority marks.
    /// </summary>
    public class BagTrackingDetails : RelativeLayout
    {
        /// <summary>
        /// Looked up once in Initialize, so UpdateView does not search the view tree on every
        /// update.
        /// </summary>
        private TextView txtBagTrackingDetailsCaption;
        private TextView txtBagTrackingDetailsBagCount;
        private TextView txtBagTrackingDetailsBagCountCaption;
        private TextView txtBagTrackingDetailsBagWeight;
        private TextView txtBagTrackingDetailsMaxWeight;
        private TextView lblBagTrackingDetailsOverweight;
        private TextView lblBagTrackingDetailsPriority;

        public BagTrackingDetails(Context context) : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// Used when the tile is declared in a layout file; the attributes go to the base class and
        /// the same Initialize runs.
        /// </summary>
        public BagTrackingDetails(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            // Passing true attaches the layout's views as children of this tile, which is why
            // FindViewById on this control finds them below.
            LayoutInflater.From(context).Inflate(Resource.Layout.ControlBagTrackingDetails, this, true);

            txtBagTrackingDetailsCaption = FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsCaption);
            txtBagTrackingDetailsBagCount = FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsBagCount);
            txtBagTrackingDetailsBagCountCaption = FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsBagCountCaption);
            txtBagTrackingDetailsBagWeight = FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsBagWeight);
            txtBagTrackingDetailsMaxWeight = FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsMaxWeight);
            lblBagTrackingDetailsOverweight = FindViewById<TextView>(Resource.Id.lblBagTrackingDetailsOverweight);
            lblBagTrackingDetailsPriority = FindViewById<TextView>(Resource.Id.lblBagTrackingDetailsPriority);
        }

        /// <summary>
        /// Sets every field, so a recycled row never keeps values from another tile.
        /// </summary>
        public void UpdateView(TORVODEX.BaggageReconciliation.ViewModels.BagTrackingDetails bagTrackingDetails)
        {
            txtBagTrackingDetailsCaption.Text = bagTrackingDetails.BagTrackingDetailsCaption;
            txtBagTrackingDetailsBagCount.Text = bagTrackingDetails.BagTrackingDetailsBagCount;
            txtBagTrackingDetailsBagCountCaption.Text = bagTrackingDetails.BagTrackingDetailsBagCountCaption;
            txtBagTrackingDetailsBagWeight.Text = bagTrackingDetails.BagTrackingDetailsBagWeight;
            txtBagTrackingDetailsMaxWeight.Text = bagTrackingDetails.BagTrackingDetailsMaxWeight;

            // Gone rather than Invisible, so a hidden mark takes no room and the remaining views
            // close up.
            lblBagTrackingDetailsOverweight.Visibility = bagTrackingDetails.IsBagTrackingOverweight ? ViewStates.Visible : ViewStates.Gone;
            lblBagTrackingDetailsPriority.Visibility = bagTrackingDetails.IsBagTrackingPriority ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
