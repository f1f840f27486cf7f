/*
 * Supplies airport rows to an Android list, showing each airport's IATA code and name. Count and
 * item lookup read the held Airports collection. UpdateAirports swaps that collection and tells
 * the list to redraw.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
    public class ParameterAirportAdapter : BaseAdapter<Airport>
    {
        /// <summary>
        /// Backing collection for the indexer, Count and GetView; only UpdateAirports replaces it.
        /// </summary>
        Airports _airports;
        Context _context;

        public ParameterAirportAdapter(Context context, Airports airports)
        {
            this._context = context;
            this._airports = airports;
        }

        public override Airport this[int position]
        {
            get
            {
                return this._airports[position];
            }
        }

        public override int Count
        {
            get
            {
                return this._airports.Count;
            }
        }

        /// <summary>
        /// The id equals the position, so it follows the row, not the airport.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Airport airport = this._airports[position];

            // Reuses the recycled row the list hands in and inflates a new one only when it is
            // null.
            var itemView = convertView;
            if (itemView == null)
            {
                itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ParameterAirportItem, parent, false);
            }

            // Both text fields are set on every call, so a recycled row never keeps the previous
            // airport's code or name.
            itemView.FindViewById<TextView>(Resource.Id.txtAirportIATA).Text = airport.IATA;
            itemView.FindViewById<TextView>(Resource.Id.txtAirportName).Text = airport.AirportName;
            
            return itemView;
        }

        public void UpdateAirports(Airports airports)
        {
            // As in the aircraft load adapter, a null argument keeps the current airports.
            if (airports != null)
            {
                this._airports = airports;
            }
            // Also runs when the argument was null, redrawing the list from the current
            // collection.
            NotifyDataSetChanged();
        }
    }
}
