/*
 * Shows the flights for the chosen airport in a list, passes search text to the presenter, and
 * stores the tapped flight in the shared Parameters before closing. OnCreate builds the presenter
 * with this activity as its view and then calls ViewAttached. The view methods depend on order:
 * InitializeView must run before InitializeTable, which uses the list view it finds, and
 * InitializeTable must run before UpdateFlights, which uses the adapter it creates.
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
    /// <summary>
    /// Picks a flight at the chosen airport and resets the picks that depend on it.
    /// </summary>
    [Activity(Label = "Select a Flight", Theme = "@style/RegularTheme", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParameterFlightsActivity : BaseActivity, IParameterFlightsView
    {
        ListView grdFlights { get; set; }
        SearchView txtSearch { get; set; }

        ParameterFlightAdapter _adapter;

        ParameterFlightsPresenter _presenter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);
            // Android requires window features to be requested before SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            // The layout must be set before InitializeComponent, or FindViewById finds neither
            // control.
            SetContentView(Resource.Layout.ActivityParameterFlights);
            _presenter = new ParameterFlightsPresenter(this);
            _presenter.ViewAttached();
        }

        void InitializeComponent()
        {
            grdFlights = FindViewById<ListView>(Resource.Id.listViewParameterFlights);
            txtSearch = FindViewById<SearchView>(Resource.Id.searchViewParameterFlights);
        }

        public async void InitializeView()
        {
            InitializeComponent();
            Title =await L("Select a Flight");
            // The handler is attached only after the await, so text typed before then is not
            // passed on.
            txtSearch.QueryTextChange += txtSearch_QueryTextChange;
        }

        public void InitializeTable()
        {
            // The list starts empty and fills only when UpdateFlights is called.
            _adapter = new ParameterFlightAdapter(this, new Flights());

            grdFlights.Adapter = _adapter;

            grdFlights.ItemClick += grdFlights_ItemClick;

        }

        void grdFlights_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The position indexes the adapter's current list, so it reflects the last
            // UpdateFlights call.
            Parameters.Flight = ((ParameterFlightAdapter)grdFlights.Adapter)[e.Position];
            // A containerized flight forces the container loading scan type; other flights keep
            // the current scan type.
            if (Parameters.Flight.IsContainerized)
            {
                Parameters.ScanType = TORVODEX.BaggageReconciliation.ViewModels.Enums.ScanActivityType.Loading;
            }
            // Container and compartment belong to the old flight, so they are cleared.
            Parameters.BagContainer = null;
            Parameters.AircraftLoad = null;
            this.Finish();
        }


        void txtSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Each text change is passed to the presenter, which does any filtering.
            _presenter.SearchStringChanged(e.NewText);
        }

        public async void GetFlights()
        {
            // Needs the airport picked first, because a null Parameters.Airport throws here.
            UpdateFlights(await _presenter.GetFlights(Parameters.Airport.IATA));
        }

        public void UpdateFlights(Flights flights)
        {
            _adapter.UpdateFlights(flights);
        }

    }
}
