/*
 * Feeds a list view with bag rows. It holds a Bags collection and exposes it by position and
 * count. For each position it fills either a recycled or a newly inflated bagitem row. UpdateBags
 * swaps in a new collection and tells the list to redraw.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
    public class BagAdapter : BaseAdapter<Bag>
    {
        private Bags _bags;
        private Context _context;

        public BagAdapter(Context context, Bags bags)
        {
            _context = context;
            _bags = bags;

            // A null list is replaced by an empty one, so the indexer and GetView have a
            // collection to read from the start.
            if (_bags == null)
            {
                _bags = new Bags();
            }
        }

        public Bags Bags
        {
            get
            {
                return _bags;
            }
        }

        public override Bag this[int position]
        {
            get
            {
                return _bags[position];
            }
        }

        public override int Count
        {
            get
            {
                // This check still matters after construction, because UpdateBags stores whatever
                // it is given, including null.
                if (_bags == null)
                {
                    return 0;
                }
                return _bags.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Bag item = _bags[ position ];

            View view = convertView;
            if (view == null) // no view to re-use, create new
            {
                // Passing the parent with attachToRoot false gives the row the parent's layout
                // params and leaves the ListView to add the row itself.
                view = LayoutInflater.From( parent.Context ).Inflate( Resource.Layout.bagitem, parent, false );
            }

            // Every field is written on each call, because a recycled row still shows the values
            // of the bag it displayed last.
            view.FindViewById<TextView>( Resource.Id.txtBagNo).Text =   item.BagNo;
            view.FindViewById<TextView>( Resource.Id.txtWeight).Text = item.WeightDisplay;
            view.FindViewById<TextView>( Resource.Id.txtPassengerName).Text= item.FullName;
            // Invisible keeps the icon's space, so rows line up whether or not a bag is heavy or
            // oversized; the barcode panel is always set to Gone.
            view.FindViewById<TextView>( Resource.Id.picHeavy).Visibility = item.IsHeavy ? ViewStates.Visible : ViewStates.Invisible;
            view.FindViewById<TextView>( Resource.Id.picOversized).Visibility = item.IsOversized ? ViewStates.Visible : ViewStates.Invisible;
            view.FindViewById<RelativeLayout>( Resource.Id.pnlInverseBarcode ).Visibility = ViewStates.Gone;

            return view;
        }

        public void UpdateBags(Bags bags)
        {
            _bags = bags;

            NotifyDataSetChanged();
        }
    }
}
