/*
 * Feeds an expandable list in which each group is a passenger and each child is one of that
 * passenger's bags. Group and child ids are their positions, GetGroup and GetChild return null,
 * and children cannot be selected. A group row shows "LastName / FirstName" with a background
 * chosen from the passenger's IsExpanded flag. A child row shows the bag number and the tracking
 * text. Update replaces the passenger collection and notifies the list.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Controls
{
    public class PassengerBagAdapter : BaseExpandableListAdapter
    {
        private Passengers _passengers;
        private Context _context;

        /// <summary>
        /// This exposes the collection last passed to the constructor or to Update.
        /// </summary>
        public Passengers Passengers { get { return _passengers; } }

        public PassengerBagAdapter(Context context, Passengers passengers)
        {
            _context = context;
            _passengers = passengers;
        }

        public override bool HasStableIds
        {
            get
            {
                return true;
            }
        }

        public void Update(Passengers passengers)
        {
            _passengers = passengers;
            NotifyDataSetChanged();
        }

        public override int GroupCount
        {
            get
            {
                return _passengers.Count;
            }
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        /// <summary>
        /// Group rows reuse convertView and inflate a layout only when none is offered, the same as
        /// child rows.
        /// </summary>
        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            Passenger passenger = _passengers[groupPosition];
            View view = convertView;
            if (view == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.PassengerBagsListItem, parent, false);
            }

            TextView txtPassengerBagsDetail = view.FindViewById<TextView>(Resource.Id.txtPassengerBagsDetail);
            RelativeLayout grdPassengerBagsListItem = view.FindViewById<RelativeLayout>(Resource.Id.grdPassengerBagsListItem);

            txtPassengerBagsDetail.Text = passenger.LastName + " / " + passenger.FirstName;

            // The background follows the model's IsExpanded flag, not the isExpanded argument. The
            // model's flag therefore has to be updated whenever a group opens or closes.
            if (passenger.IsExpanded)
            {
                grdPassengerBagsListItem.SetBackgroundResource(Resource.Drawable.container_shape_expanded);
            }
            else
            {
                grdPassengerBagsListItem.SetBackgroundResource(Resource.Drawable.container_shape);
            }
            

            return view;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        /// <summary>
        /// A group has as many children as its passenger has bags, so a passenger with zero bags
        /// gives a group with no children.
        /// </summary>
        public override int GetChildrenCount(int groupPosition)
        {
            return _passengers[groupPosition].Bags.Count;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return false;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            Bag bag = _passengers[groupPosition].Bags[childPosition];
            View view = convertView;
            if (view == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.PassengerBagsDetailsListItem, parent, false);
            }

            TextView txtBagNumber = view.FindViewById<TextView>(Resource.Id.txtBagNumber);
            // A null bag number is shown as empty text.
            txtBagNumber.Text = bag.BagNo == null ? "" : bag.BagNo;

            TextView txtBagTracking = view.FindViewById<TextView>(Resource.Id.txtBagTracking);
            txtBagTracking.Text = bag.BagTrackingDisplay;

            return view;
        }
    }
}
