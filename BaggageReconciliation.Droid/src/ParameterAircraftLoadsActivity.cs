/*
 * Shows a list of aircraft compartment loads and, on a tap, stores the chosen one in the shared
 * Parameters state and closes the screen. OnCreate sets up the layout and creates a presenter with
 * this activity as its view. The public InitializeView, InitializeTable, GetAircraftLoads and
 * UpdateAircraftLoads members are this activity's side of that pairing. InitializeView must run
 * before InitializeTable because it looks up the list view. InitializeTable must run before any
 * load update because it creates the adapter.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Select an Aircraft Compartment", Theme = "@style/RegularTheme", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParameterAircraftLoadsActivity : BaseActivity, IParameterAircraftLoadsView
    {
        ListView grdAircraftCompartments { get; set; }
        SearchView txtSearch { get; set; }

        ParameterAircraftLoadAdapter _adapter;

        ParameterAircraftLoadsPresenter _presenter;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);
            // Window features must be requested before SetContentView, or Android throws.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.ActivityParameterAircraftLoads);
            // The presenter is created only after the layout is set, so FindViewById in
            // InitializeComponent can find the views.
            _presenter = new ParameterAircraftLoadsPresenter(this);
            _presenter.ViewAttached();
        }

        void InitializeComponent()
        {
            grdAircraftCompartments = FindViewById<ListView>(Resource.Id.listViewParameterAircraftLoads);
            txtSearch = FindViewById<SearchView>(Resource.Id.searchViewParameterAircraftLoads);
        }

        public async void InitializeView()
        {
            InitializeComponent();
            Title = await L("Select an Aircraft Compartment");
        }
        public void InitializeTable()
        {
            // The adapter starts on an empty collection, so the list shows nothing until
            // UpdateAircraftLoads supplies data.
            _adapter = new ParameterAircraftLoadAdapter(this, new AircraftLoads());

            grdAircraftCompartments.Divider = null;
            grdAircraftCompartments.DividerHeight = 0;
            
            grdAircraftCompartments.Adapter = _adapter;

            grdAircraftCompartments.ItemClick += grdAircraftCompartments_ItemClick;
        }

        void grdAircraftCompartments_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The selection is handed on through Parameters, not through a result intent.
            Parameters.AircraftLoad = ((ParameterAircraftLoadAdapter)grdAircraftCompartments.Adapter)[e.Position];
            this.Finish();
        }

        public async void GetAircraftLoads()
        {
            UpdateAircraftLoads(await _presenter.GetAircraftLoads());
        }

        public void UpdateAircraftLoads(AircraftLoads aircraftLoads)
        {
            _adapter.UpdateAircraftLoads(aircraftLoads);
        }
    }
}
