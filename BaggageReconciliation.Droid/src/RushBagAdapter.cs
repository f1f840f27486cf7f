/*
 * Binds a Bags list to a ListView. Each row shows a bag's tag, weight text, full name and flags.
 * UpdateRushBags swaps in a new list and tells the ListView to redraw.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
    public class RushBagAdapter : BaseAdapter<Bag>
    {
        private Bags _rushBags;
        private Context _context;
        public RushBagAdapter(Context context, Bags rushBags)
        {
            _context = context;
            _rushBags = rushBags;
        }
        public Bags RushBags { get { return _rushBags; } }
        public override Bag this[int position] { get { return _rushBags[position]; } }
        public override int Count { get { return _rushBags.Count; } }

        public override long GetItemId(int position)
        {
            // The row id is only the position, so ids follow list order rather than the bag
            // itself.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Bag rushBag = _rushBags[position];
            var view = convertView;
            // A recycled row is reused as it is, so every field is set below on each call to
            // overwrite what the row showed for its previous bag.
            if (view == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RushBagAdapter, parent, false);
            }
            
            view.FindViewById<TextView>(Resource.Id.txtBagTag).Text = rushBag.BagNo;
            view.FindViewById<TextView>(Resource.Id.txtBagWeight).Text = rushBag.WeightDisplay;
            view.FindViewById<TextView>(Resource.Id.txtFullName).Text = rushBag.FullName;                        
            view.FindViewById<TextView>(Resource.Id.lblBagHeavy).Visibility = rushBag.IsHeavy ? ViewStates.Visible : ViewStates.Invisible;
            view.FindViewById<TextView>(Resource.Id.lblBagOverSize).Visibility = rushBag.IsOversized ? ViewStates.Visible : ViewStates.Invisible;

            // The heavy and oversize labels use Invisible and keep their space, while the deleted
            // alert uses Gone and takes no space.
            view.FindViewById<RelativeLayout>(Resource.Id.alertDeleted).Visibility = rushBag.IsDeleted ? ViewStates.Visible : ViewStates.Gone;

            return view;
        }

        public void UpdateRushBags(Bags rushBags)
        {
            _rushBags = rushBags;
            NotifyDataSetChanged();
        }
    }
}
