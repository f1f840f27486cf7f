/*
 * Adapts a Flights collection to a ListView. Each row shows the flight's carrier code and number,
 * its route and its scheduled departure time, plus an icon when the flight arrives at the current
 * airport. A null collection, whether passed to the constructor or to UpdateFlights, is replaced
 * with an empty one, so Count and the indexer always have a list to read.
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
    public class ParameterFlightAdapter : BaseAdapter<Flight>
    {
        Flights _flights;
        Context _context;
        public ParameterFlightAdapter(Context context, Flights flights)
        {
            _context = context;
            _flights = flights;
            if (_flights == null)
                _flights = new Flights();
        }

        public override Flight this[int position]
        {
            get { return _flights[position]; }
        }

        public override int Count
        {
            get { return _flights.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Flight flight = _flights[position];
            View row = convertView ??
            LayoutInflater.From(parent.Context)
            .Inflate(Resource.Layout.ItemParameterFlightsRow, parent, false);

            // The icon view is looked up on every call because a recycled row may belong to a
            // different flight.
            ImageView arrivingIcon = row.FindViewById<ImageView>(Resource.Id.iconItemParameterFlightsRowIsArriving);


            // A recycled row may hold the arriving icon of its last flight, so it is cleared for
            // departing flights.
            if (flight.DestinationIATA == Parameters.AirportIATA)
            {
                arrivingIcon.SetImageResource(Resource.Drawable.FlightIsArriving);
            }
            else
            {
                arrivingIcon.SetImageResource(0);
            }
            // Builds the carrier-and-number text followed by origin and destination in
            // parentheses, so flight AB12 from XXX to YYY shows as "AB12 (XXX-YYY)".
            row.FindViewById<TextView>(Resource.Id.textViewItemParameterFlightsRowFlight).Text = flight.CarrierCodeAndFlightNo + " (" + flight.OriginIATA + "-" + flight.DestinationIATA + ")";
            // The format gives a two-digit day, abbreviated month name, four-digit year and
            // 24-hour time, and the month name follows the current culture.
            row.FindViewById<TextView>(Resource.Id.textViewItemParameterFlightsRowDateTime).Text = flight.ScheduledDepartureTime.Value.ToString("dd-MMM-yyyy HH:mm");

            return row;
        }

        public void UpdateFlights(Flights flights)
        {
            _flights = flights;
            // Guards against null the same way the constructor does, then redraws.
            if (_flights == null)
                _flights = new Flights();
            this.NotifyDataSetChanged();
        }

    }
}
