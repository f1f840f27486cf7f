/*
 * Lists every ScanActivityType value that EnumHelper returns, one row per value, with each row
 * showing the enum name. When the selected flight's destination is the current airport, Loading is
 * left out of the list. The list is built once in the constructor, so later changes to
 * Parameters.Flight do not alter it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using TORVODEX.BaggageReconciliation.Views;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using Android.Views;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.Shared.Enums;

namespace BaggageReconciliation.Droid.Activities
{
    public class ParameterScanTypeAdapter : BaseAdapter<ScanActivityType>
    {
        Context _context;
        List<ScanActivityType> _scanTypes;

        public ParameterScanTypeAdapter(Context context)
        {
            _context = context;
            _scanTypes = (from e in EnumHelper.GetListOfEnumValues<ScanActivityType>(typeof(ScanActivityType), false, true, null).Cast<ScanActivityType>() select e).ToList();
            // A null Parameters.Flight leaves the full list, because the check stops before
            // DestinationIATA is read.
            if (Parameters.Flight != null && Parameters.Flight.DestinationIATA == Parameters.AirportIATA)
            {
                // List.Remove deletes only the first match and returns false when there is none,
                // so the two calls drop at most two Loading entries without error.
                _scanTypes.Remove(ScanActivityType.Loading);
                _scanTypes.Remove(ScanActivityType.Loading);
            }
        }

        public override ScanActivityType this[int position]
        {
            get { return _scanTypes[position]; }
        }

        public override int Count
        {
            get { return _scanTypes.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ScanActivityType scanType = _scanTypes[position];
            View row = convertView ??
            LayoutInflater.From(parent.Context)
            .Inflate(Resource.Layout.ItemParameterScanTypesRow, parent, false);

            // The row shows the enum member's name as returned by ToString.
            row.FindViewById<TextView>(Resource.Id.textViewItemParameterScanTypesRowName).Text = scanType.ToString();
            // The title field is blanked on every row, which also clears any text a recycled row
            // carried.
            row.FindViewById<TextView>(Resource.Id.textViewItemParameterScanTypesRowTitle).Text = string.Empty;
            
            return row;
        }
    }
}
