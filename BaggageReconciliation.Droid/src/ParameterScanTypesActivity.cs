/*
 * Lets the user pick a scan activity type from a list and stores the choice in the shared static
 * Parameters state. OnCreate attaches a ParameterScanTypesPresenter. InitializeView binds the list
 * view, and InitializeTable fills it through ParameterScanTypeAdapter. A tap writes the type and
 * resets the cart and aircraft-hold values that depend on it, then closes the screen with an OK
 * result.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Helpers;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Select a Scan Type", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/RegularTheme")]
    public class ParameterScanTypesActivity
        : BaseActivity, IParameterScanTypesView
    {
        #region Fields

        private ParameterScanTypesPresenter _presenter;
        private ParameterScanTypeAdapter _adapter;
        private bool _isScannedCart;

        #endregion

        #region Activity events

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            this.RequestWindowFeature(WindowFeatures.NoTitle);
            this.SetContentView(Resource.Layout.ViewParameterScanTypes);
            // CallingActivity is non-null only when this screen was started with
            // StartActivityForResult. ParametersActivity opens it with plain StartActivity, so
            // from there this flag is false and any tap clears the cart.
            this._isScannedCart = this.CallingActivity != null;
            this._presenter = new ParameterScanTypesPresenter(this);
            this._presenter.ViewAttached();
        }

        #endregion

        #region IParameterScanTypesView implementation

        public async void InitializeView()
        {
            this.InitializeComponent();
            this.Title = await this.L("Select a Scan Type");
        }

        public void InitializeTable()
        {
            this._adapter = new ParameterScanTypeAdapter(this);
            this.grdScanTypes.Adapter = this._adapter;
            this.grdScanTypes.ItemClick += this.grdScanTypes_ItemClick;
        }

        #endregion

        #region Events

        private void grdScanTypes_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter indexer turns the tapped row position into a ScanActivityType.
            Parameters.ScanType = ((ParameterScanTypeAdapter)this.grdScanTypes.Adapter)[e.Position];
            // A scanned cart is kept only when switching to Sortation. In every other case the cart
            // is cleared, because it may not fit the new activity.
            Parameters.BagContainer = this._isScannedCart && Parameters.ScanType == ScanActivityType.Sortation ? Parameters.BagContainer : null;
            // The aircraft hold is cleared on every selection, whatever the type or the caller.
            Parameters.AircraftLoad = null;

            // The result carries no extras; the chosen values reach the caller only through
            // Parameters.
            this.SetResult(Result.Ok, new Intent());
            this.Finish();
        }

        #endregion

        #region UI declarations

        private ListView grdScanTypes { get; set; }

        #endregion

        #region Initialization

        private void InitializeComponent()
        {
            this.grdScanTypes = this.FindViewById<ListView>(Resource.Id.grdScanTypes);
        }

        #endregion
    }
}
