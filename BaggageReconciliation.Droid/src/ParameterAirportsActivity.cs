/*
 * Lists airports, passes each change of the search text to the presenter, and on a tap makes the
 * chosen airport current. Choosing an airport clears the flight, container and aircraft load held
 * in Parameters. It then saves the airport's IATA code through SettingsStorage before closing the
 * screen. InitializeView has to run before InitializeTable, and InitializeTable before
 * UpdateAirports, since each relies on fields the one before it sets.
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
using TORVODEX.Shared.Mobile;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Choose an Airport", Theme = "@style/RegularTheme", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParameterAirportsActivity : BaseActivity, IParameterAirportsView
    {
        ListView grdAirports { get; set; }
        SearchView txtSearch { get; set; }

        ParameterAirportAdapter _adapter;
        
        ParameterAirportsPresenter _presenter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.ActivityParameterAirports);
            _presenter = new ParameterAirportsPresenter(this);
            _presenter.ViewAttached();
        }

        void InitializeComponent()
        {
            grdAirports = FindViewById<ListView>(Resource.Id.listViewParameterAirports);
            txtSearch = FindViewById<SearchView>(Resource.Id.searchViewParameterAirports);
        }

        public void InitializeView()
        {
            InitializeComponent();
            // Subscribing needs txtSearch, which InitializeComponent has just assigned.
            txtSearch.QueryTextChange += txtSearch_QueryTextChange;
        }

        public void InitializeTable()
        {
            // The list starts empty and fills only when UpdateAirports hands the adapter a
            // collection.
            _adapter = new ParameterAirportAdapter(this, new Airports());

            grdAirports.Adapter = _adapter;
            
            grdAirports.ItemClick += grdAirports_ItemClick;

        }

        void grdAirports_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Airport airport = ((ParameterAirportAdapter)grdAirports.Adapter)[e.Position];
            Parameters.Airport = airport;
            // The flight, container and load were chosen under the previous airport, so they are
            // reset to null and must be picked again.
            Parameters.Flight = null;
            Parameters.BagContainer = null;
            Parameters.AircraftLoad = null;

            // Only the IATA code is stored here, while the full Airport object stays in
            // Parameters.
            SettingsStorage.BrsAirportIATA = airport.IATA;


            this.Finish();
        }


        void txtSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Every change of the query text, including clearing it, is passed on unchanged.
            _presenter.SearchStringChanged(e.NewText);
        }

        public async void GetAirports()
        {
            UpdateAirports(await _presenter.GetAirports());
        }

        public void UpdateAirports(Airports airports)
        {
            _adapter.UpdateAirports(airports);
        }
    }
}
