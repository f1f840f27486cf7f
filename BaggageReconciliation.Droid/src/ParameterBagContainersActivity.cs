/*
 * Lets the user pick a bag container, stores it in Parameters.BagContainer and finishes with a
 * result for the screen that started it. The bag number arrives in the "BagNumber" extra and is
 * sent back unchanged in a "BagNo" extra. Whether the result is Ok or Canceled depends only on
 * that number being present. InitializeView must come before InitializeTable, which must come
 * before GetBagContainers or UpdateBagContainers, because each uses a field set by the step
 * before.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Select a Container", Theme = "@style/RegularTheme", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParameterBagContainersActivity : BaseActivity, IParameterBagContainersView
    {
        ListView grdBagCarts { get; set; }

        ParameterBagContainerAdapter _adapter;
        ParameterBagContainersPresenter _presenter;
        string _bagNo;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.ActivityParameterBagContainers);
            // GetStringExtra returns null when the extra is missing, which later makes the
            // selection report Canceled.
            _bagNo = Intent.GetStringExtra("BagNumber");
            _presenter = new ParameterBagContainersPresenter(this);
            _presenter.ViewAttached();
        }

        void InitializeComponent()
        {
            grdBagCarts = FindViewById<ListView>(Resource.Id.listViewDetailsBagTrackingBagContainers);
        }

        public async void InitializeView()
        {
            InitializeComponent();
            Title = await L("Select a Container");
        }

        public void InitializeTable()
        {
            _adapter = new ParameterBagContainerAdapter(this, new BagContainers());

            grdBagCarts.Divider = null;
            grdBagCarts.DividerHeight = 0;

            grdBagCarts.Adapter = _adapter;

            grdBagCarts.ItemClick += grdBagCarts_ItemClick;
        }

        void grdBagCarts_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The container is stored before the result is chosen, so Parameters holds the pick
            // even when the result is Canceled.
            Parameters.BagContainer = ((ParameterBagContainerAdapter)grdBagCarts.Adapter)[e.Position];
            Intent intent = new Intent();
            intent.PutExtra("BagNo", _bagNo);
            // For example, when the screen is opened with a non-empty BagNumber extra the result
            // is Ok; when it is opened without one, or with an empty one, the result is Canceled.
            if (!string.IsNullOrEmpty(_bagNo))
            {
                SetResult(Result.Ok, intent);
            }
            else
                SetResult(Result.Canceled,intent);
            this.Finish();
        }

        void txtSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            _presenter.SearchStringChanged(e.NewText);
        }

        public async void GetBagContainers()
        {
            UpdateBagContainers(await _presenter.GetBagContainers());
        }

        public void UpdateBagContainers(BagContainers bagContainers)
        {
            _adapter.UpdateBagContainers(bagContainers);
        }
    }
}
