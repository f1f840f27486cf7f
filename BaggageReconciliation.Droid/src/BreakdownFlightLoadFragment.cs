/*
 * Fragment for the load tab, showing a planned-load switch above a list of aircraft loads. On view
 * creation it finds its views, sets the switch label and binds a BreakdownFlightLoadAdapter to the
 * list. Only after that does it subscribe to the switch. Toggling the switch copies its state into
 * the adapter and asks the list to redraw, so every row is rebuilt with the new flag.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Controls;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.Shared.Managers;

namespace BaggageReconciliation.Droid.Activities
{
    public class BreakdownFlightLoadFragment : BaseFragment
    {
        private View _view;
        private BreakdownFlightLoadAdapter _adapter;
        private AircraftLoads _aircraftLoads;

        private Switch chkIsUsePlannedLoad;
        private TextView txtShowPlannedLoad;
        private ListView grdFlightLoads;

        public BreakdownFlightLoadFragment(AircraftLoads aircraftLoads)
        {
            _aircraftLoads = aircraftLoads;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.BreakdownFlightLoad, container, false);
            InitializeComponent(_view);
            // InitializeView is async void, so the label text may be set after this method has
            // already returned.
            InitializeView();
            InitializeTable();

            // The handler is subscribed after the adapter exists, because the handler uses
            // _adapter.
            chkIsUsePlannedLoad.CheckedChange += chkIsUsePlannedLoad_CheckedChange;

            return _view;
        }

        #region Events

        /// <summary>
        /// This reads the switch's Checked property rather than the event argument; by the time the
        /// event fires, both already hold the new state.
        /// </summary>
        private void chkIsUsePlannedLoad_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            _adapter.IsUsePlannedLoad = chkIsUsePlannedLoad.Checked;
            _adapter.NotifyDataSetChanged();
        }

        #endregion

        private async void InitializeView()
        {
            txtShowPlannedLoad.Text = await L("Show Planned Load");
        }

        private void InitializeTable()
        {
            _adapter = new BreakdownFlightLoadAdapter(this.Activity, _aircraftLoads);

            this.grdFlightLoads.Divider = null;
            this.grdFlightLoads.DividerHeight = 0;

            this.grdFlightLoads.Adapter = _adapter;
        }

        #region View Components

        /// <summary>
        /// This must run before InitializeView and InitializeTable, which use these fields.
        /// </summary>
        private void InitializeComponent(View view)
        {
            chkIsUsePlannedLoad = view.FindViewById<Switch>(Resource.Id.chkIsUsePlannedLoad);
            txtShowPlannedLoad = view.FindViewById<TextView>(Resource.Id.txtShowPlannedLoad);
            grdFlightLoads = view.FindViewById<ListView>(Resource.Id.grdFlightLoads);
        }

        #endregion
    }
}
