/*
 * Edits a bag filter and hands it back to the caller. The filter arrives as JSON in the
 * "BagFilter" extra and goes to a BagFilterPresenter. InitializeView fills a bag number field and
 * a tracking-status spinner from the filter. The apply panel passes the edited values to the
 * presenter, and ApplyFilter serializes the filter under the same extra and closes the screen with
 * Result.Ok.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.Shared.Managers;

using TORVODEX.Shared.Serialization;

namespace BaggageReconciliation.Droid.Activities
{
    [ Activity ( Label = "Bag Filter"
        , ScreenOrientation = ScreenOrientation.Portrait
        , Theme = "@style/RegularTheme" ) ]
    public class BagFilterActivity : BaseActivity, IBagFilterView
    {
        private BagFilterPresenter _presenter;

        RelativeLayout pnlApplyFilters { get; set; }
        Android.Support.Design.Widget.TextInputLayout txtBagNo { get; set; }
        Spinner cmbBagTrackingStatus { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView( Resource.Layout.bagfilter );

            _presenter = new BagFilterPresenter( this, JsonSerialization.Deserialize<BagFilter>(Intent.GetStringExtra("BagFilter")) );
            _presenter.ViewAttached();
        }

        #region IBagFilterView
        public void InitializeView(BagFilter bagFilter)
        {
            InitializeComponent();
            pnlApplyFilters.Click += pnlApplyFilters_Click;

            // The spinner lists the description text of each BagTrackingStatus value rather than
            // the enum names, so a selection is matched and converted back by its description.
            var bagTrackingStatusNames = TORVODEX.Shared.Enums.EnumHelper.GetListOfEnumDescriptions<string>( typeof(BagTrackingStatus) );

            var bagTrackingStatusAdapter = new ArrayAdapter<String>(this, Resource.Layout.dropdownitem, bagTrackingStatusNames);
            cmbBagTrackingStatus.Adapter = bagTrackingStatusAdapter;

            txtBagNo.EditText.Text = bagFilter.BagNo;

            // With no status set, the spinner keeps its default first entry, so applying the
            // filter still sends that entry's status.
            if (bagFilter.TrackingStatus.HasValue)
            {
                cmbBagTrackingStatus.SetSelection( bagTrackingStatusAdapter.GetPosition( TORVODEX.Shared.Enums.EnumHelper.GetDescription( bagFilter.TrackingStatus ) ) );
            }
        }

        void pnlApplyFilters_Click(object sender, EventArgs e)
        {
            // The selected description text is mapped back to its BagTrackingStatus value before
            // both values go to the presenter.
            _presenter.ApplyFilter( txtBagNo.EditText.Text, ((BagTrackingStatus)TORVODEX.Shared.Enums.EnumHelper.GetValueFromDescription(typeof(BagTrackingStatus), cmbBagTrackingStatus.SelectedItem.ToString())));
        }

        public void ApplyFilter(BagFilter filter)
        {
            var intent = new Intent();
            intent.PutExtra("BagFilter", JsonSerialization.Serialize(filter));
            SetResult(Result.Ok, intent);
            Finish();
        }
        #endregion

        public void InitializeComponent()
        {
            pnlApplyFilters = FindViewById<RelativeLayout>( Resource.Id.pnlApplyFilters );
            txtBagNo = FindViewById<Android.Support.Design.Widget.TextInputLayout>( Resource.Id.txtBagNo );
            cmbBagTrackingStatus = FindViewById<Spinner>( Resource.Id.cmbBagTrackingStatus );
        }
    }
}
