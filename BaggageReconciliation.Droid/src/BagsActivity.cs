/*
 * Lists bags and drives the screens around them: a BagsPresenter owns the current BagFilter and
 * loads bags, which arrive in a BagAdapter through UpdateBags. The filter icon opens
 * BagFilterActivity with request code 1, and the filter it returns triggers a reload. Tapping a
 * bag while the filter status is NotSorted opens ParameterBagContainersActivity with request code
 * 2, and the bag number it returns is passed to ManuallySortBag. Pull to refresh reloads with a
 * null filter argument.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using TORVODEX.Shared.Serialization;

namespace BaggageReconciliation.Droid.Activities
{
    [ Activity ( Label = "Bags"
        , ScreenOrientation = ScreenOrientation.Portrait
        , Theme = "@style/RegularTheme" ) ]
    public class BagsActivity : BaseActivity, IBagsView
    {
        private BagsPresenter _presenter;
        private BagAdapter _adapter;

        #region Controls
        Android.Support.V4.Widget.SwipeRefreshLayout grdBagsSwipeRefresh { get; set; }
        ListView grdBags { get; set; }
        #endregion


        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView( Resource.Layout.bags );

            _presenter = new BagsPresenter( this );
            _presenter.ViewAttached();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Declared async void because the override has to keep its void signature. Request codes 1
        /// and 2 match those passed to StartActivityForResult in OpenBagFilter and in the item
        /// click handler, and any result other than Result.Ok is ignored.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == 1 && resultCode == Result.Ok)
            {
                BagFilter filter = JsonSerialization.Deserialize<BagFilter>(data.GetStringExtra("BagFilter"));
                await _presenter.GetBags( filter );
            }
            else if (requestCode == 2 && resultCode == Result.Ok)
            {
                string bagNo = data.GetStringExtra("BagNo");
                _presenter.ManuallySortBag( bagNo );
            }
        }

        #region IBagsView
        /// <summary>
        /// The title is set only after the localization lookup completes, so the screen can appear
        /// before its title text does.
        /// </summary>
        public async void InitializeView()
        {
            InitializeComponent();
            Title = await L("Bags");
        }

        public void InitializeTable()
        {
            // The list starts empty; rows appear once UpdateBags hands the adapter a loaded
            // collection.
            _adapter = new BagAdapter(this, new Bags());

            grdBags.Adapter = _adapter;
            grdBags.ItemClick += grdBags_ItemClick;

            grdBagsSwipeRefresh.Refresh += grdBagsSwipeRefresh_Refresh;
            FindViewById<ImageView>( Resource.Id.imgFilter ).Click += imgFilter_Click;
        }

        void grdBags_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Reads from the adapter's current collection, so the position matches what the list
            // shows after any UpdateBags swap.
            Bag bag = _adapter.Bags[e.Position];
            if (bag != null)
            {
                // Only bags shown under the NotSorted status open the container screen;
                // other clicks do nothing.
                if (_presenter.BagFilter.TrackingStatus == BagTrackingStatus.NotSorted)
                {
                    var intent = new Intent(this, typeof(ParameterBagContainersActivity));
                    intent.PutExtra("BagNumber", bag.BagNo);

                    StartActivityForResult(intent, 2);
                }
            }
        }

        async void grdBagsSwipeRefresh_Refresh(object sender, EventArgs e)
        {
            BagFilter filter = null;
            await _presenter.GetBags( filter );

            // The refresh spinner is stopped only after GetBags has finished.
            grdBagsSwipeRefresh.Refreshing = false;
        }

        void imgFilter_Click(object sender, EventArgs e)
        {
            OpenBagFilter();
        }

        public void OpenBag(Bag bag)
        {
        }

        public void OpenBagFilter()
        {
            var intent = new Intent(this, typeof(BagFilterActivity));
            // The presenter's current filter is sent, so the filter screen opens with the same
            // values; BagFilterActivity returns its result under the same "BagFilter" key.
            intent.PutExtra("BagFilter", JsonSerialization.Serialize(_presenter.BagFilter));

            StartActivityForResult(intent, 1);

            OverridePendingTransition(Resource.Animation.activity_start, Resource.Animation.activity_exit);
        }

        public void UpdateBags(Bags bags)
        {
            _adapter.UpdateBags( bags );
        }
        #endregion

        void InitializeComponent()
        {
            grdBagsSwipeRefresh = FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>( Resource.Id.grdBagsSwipeRefresh );
            grdBags = FindViewById<ListView>( Resource.Id.grdBags );
        }
    }
}
